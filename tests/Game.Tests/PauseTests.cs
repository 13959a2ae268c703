/*
 * Tests a room's menu button and the pause screen. PauseFrom opens a room, clicks its menu button
 * once the tutorial is marked done, and waits for the Menu scene. Only then does it attach
 * ButPaused and the narration panel there. The tests check the labels, the hint chosen from the
 * game's static flags, and the way back to the room or to the main menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J3: the menu button of a room, and the pause screen (Menu) with ButPaused.</summary>
public class PauseTests : Play
{
    static ButPaused PauseFrom(string room)
    {
        Open(room);
        Bag();
        Attach<MenuButSc>("MenuBut");
        Host.Frame();
        // 6 marks the tutorial as done; at 5 the button does nothing, as the second test shows.
        HeartSound.showTextTutorial = 6;
        Host.Click(GameObject.Find("MenuBut"));
        // After 1.5 s the Menu scene is active, so its scripts can be attached only now.
        Host.Run(1.5f);
        Attach<ContrlPanel>("ContrlPanel");
        ButPaused pause = Attach<ButPaused>("Canvas");
        Host.Frame();
        return pause;
    }

    [Fact]
    public void Pause_screen_labels_hint_and_back_to_the_room()
    {
        ButPaused pause = PauseFrom("Scane15");
        Assert.Equal("Menu", Active);
        // Opening the pause screen records the room's number, which is 15 for Scane15.
        Assert.Equal(15, Inventory.levelnumber);
        Assert.Equal(new[] { "Continue", "Save", "Main Menu", "Hint", "Load" },
            new[] { "ContBut", "SaveBut", "MenuBut", "Hint", "LoadBut" }.Select(n => GameObject.Find(n).GetComponent<Text>().text));
        Assert.Equal(0.8f, GameObject.Find("LoadBut").GetComponent<Text>().color.r);

        // The hint follows the flags. With runManDead set, it points to the doorbell. With
        // runManDead cleared and the doll, crest and mangone flags set, it points to the hook and
        // rope.
        runMan.runManDead = true;
        Host.Click(GameObject.Find("Hint"));
        Assert.Equal("Haven't you heard the doorbell? Better go check who's there.", GameObject.Find("HelpText").GetComponent<Text>().text);
        runMan.runManDead = false;
        Inventory.putingDoll = true;
        crestHit.crestInventory = true;
        crestcoliderman.mangone = true;
        Host.Click(GameObject.Find("Hint"));
        Assert.Equal("What would happen if you attached the hook to a rope?", GameObject.Find("HelpText").GetComponent<Text>().text);

        // Continue2 returns to the recorded room within 0.6 s.
        pause.Continue2();
        Host.Run(0.6f);
        Assert.Equal("Scane15", Active);
    }

    [Fact]
    public void Menu_button_waits_for_the_tutorial()
    {
        Open("Scane1");
        Attach<MenuButSc>("MenuBut");
        Host.Frame();
        HeartSound.showTextTutorial = 5;
        Host.Click(GameObject.Find("MenuBut"));
        Host.Run(2f);
        Assert.Equal("Scane1", Active);
        Assert.Equal(0, Inventory.levelnumber);
    }

    [Fact]
    public void Main_menu_leaves_the_bag_behind()
    {
        ButPaused pause = PauseFrom("Scane12");
        // Going to the main menu removes the Inventory component from the Inventory object.
        pause.loadMenu();
        Host.Frame();
        Assert.Equal("MainScreen", Active);
        Assert.Null(GameObject.Find("Inventory").GetComponent<Inventory>());
    }
}
