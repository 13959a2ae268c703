/*
 * Checks saving and loading across a restart. Progress kept in static fields is saved; Host.Reset
 * and Restart then put the game back at its start values, as a new launch has them; and the main
 * menu reads the save back. MainScreen builds the menu together with the bag, the fade and the
 * narration panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J4: save on the pause screen, then, after a restart, Continue in the main menu.</summary>
public class SaveLoadTests : Play
{
    static ButMenu MainScreen()
    {
        Bag();
        ButMenu menu = Attach<ButMenu>("Canvas");
        Attach<BlackOut>("Fon");
        Attach<ContrlPanel>("ContrlPanel");
        Host.Frame();
        return menu;
    }

    [Fact]
    public void Saved_progress_and_room_come_back_after_a_restart()
    {
        Open("Scane15");
        Bag();
        Attach<MenuButSc>("MenuBut");
        Host.Frame();
        HeartSound.showTextTutorial = 6;
        Inventory.keyinv = true;
        Open203.openDoor203 = true;
        Host.Click(GameObject.Find("MenuBut"));
        Host.Run(1.5f);
        Attach<ContrlPanel>("ContrlPanel");
        Attach<ButPaused>("Canvas").SaveGame();
        // Saving lights the Load label at once, with a red channel of 1.
        Assert.Equal(1f, GameObject.Find("LoadBut").GetComponent<Text>().color.r);

        Host.Reset();
        Restart();
        // The restart clears keyinv, so finding it set again after Continue shows the load worked.
        Assert.False(Inventory.keyinv);
        ButMenu menu = MainScreen();
        Assert.True(ButPaused.CreateLoad);
        Assert.Equal(1f, GameObject.Find("ContinText").GetComponent<Text>().color.r);
        // Two presses take the language from 2 to 4. Continue then restores the room and the flags
        // while the language stays at 4.
        menu.SettBut();
        menu.SettBut();
        menu.ContBut();
        Host.Run(0.6f);
        Assert.Equal("Scane15", Active);
        Assert.True(Inventory.keyinv);
        Assert.True(Open203.openDoor203);
        Assert.Equal(6, HeartSound.showTextTutorial);
        Assert.Equal(4, Inventory.lang);
    }

    [Fact]
    public void New_game_wipes_the_progress_but_keeps_the_save()
    {
        Inventory.lang = 3;
        Inventory.levelnumber = 17;
        UnderBed.darkroom = true;
        // savePosition sent to the panel writes a save holding language 3, level 17 and darkroom
        // set.
        Attach<ContrlPanel>("ContrlPanel").gameObject.BroadcastMessage("savePosition");
        Host.Reset();
        Restart();
        ButMenu menu = MainScreen();
        // Only the language carries through the restart into the menu. New Game clears darkroom,
        // yet loadPosition afterwards still opens Scane17 with darkroom set.
        Assert.Equal(3, Inventory.lang);
        menu.StartBut();
        Host.Run(0.6f);
        Assert.Equal("Scane1", Active);
        Assert.False(UnderBed.darkroom);

        Attach<ContrlPanel>("ContrlPanel").gameObject.BroadcastMessage("loadPosition");
        Host.Frame();
        Assert.Equal("Scane17", Active);
        Assert.True(UnderBed.darkroom);
    }
}
