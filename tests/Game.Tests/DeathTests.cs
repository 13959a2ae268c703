/*
 * Tests the death screen. Die builds a room with the bag, the control panel and deadScane2, and
 * gives the screen two new empty objects for its button fields. It then raises the static dead
 * flag and runs frames. The tests check the fade-in, the Continue label that is greyed without a
 * save and lit with one, and where each button leads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J8: the death screen (deadScane2) and its two buttons.</summary>
public class DeathTests : Play
{
    /// <summary>
    /// The first Host.Frame runs with the scripts attached but dead still false. The panel text is
    /// changed, and only the second frame runs with dead set.
    /// </summary>
    static void Die(string room)
    {
        Open(room);
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        deadScane2 death = Attach<deadScane2>("DeadScreen");
        death.ContinueBut = new GameObject("ContinuePrefab");
        death.MenuBut = new GameObject("MenuPrefab");
        Host.Frame();
        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You are not alone.");
        deadScane2.dead = true;
        Host.Frame();
    }

    [Fact]
    public void Death_fades_in_and_menu_leads_home()
    {
        Die("Scane7");
        // As soon as the death screen takes over, the control panel's text is hidden.
        Assert.False(GameObject.Find("ContrlPanel").GetComponent<Text>().enabled);
        // Six seconds take both Fon and gameover past alpha 0.99. Without a save, Continue is
        // drawn at red 0.5.
        Host.Run(6f);
        Assert.True(GameObject.Find("Fon").GetComponent<Image>().color.a > 0.99f);
        Assert.True(GameObject.Find("gameover").GetComponent<Image>().color.a > 0.99f);
        Text cont = GameObject.Find("continue").GetComponent<Text>();
        Assert.Equal("Continue", cont.text);
        Assert.Equal(0.5f, cont.color.r);
        Assert.Equal("Menu", GameObject.Find("menu").GetComponent<Text>().text);

        // Without a save, Continue only plays the menu sound and leaves Scane7 active. Menu goes
        // to MainScreen, and after that the Inventory object holds no Inventory component.
        Host.Click(GameObject.Find("continue"));
        Assert.True(Playing("menu"));
        Assert.Equal("Scane7", Active);
        Host.Click(GameObject.Find("menu"));
        Assert.Equal("MainScreen", Active);
        Assert.Null(GameObject.Find("Inventory").GetComponent<Inventory>());
    }

    [Fact]
    public void Continue_with_a_save_loads_the_saved_room()
    {
        // Here a save is made at level 15 with CreateLoad set. After dying in Scane19, Continue is
        // lit (red 1) and loads Scane15.
        Inventory.levelnumber = 15;
        ButPaused.CreateLoad = true;
        Attach<ContrlPanel>("ContrlPanel").gameObject.BroadcastMessage("savePosition");
        Die("Scane19");
        Host.Run(6f);
        Assert.Equal(1f, GameObject.Find("continue").GetComponent<Text>().color.r);
        Host.Click(GameObject.Find("continue"));
        Assert.Equal("Scane15", Active);
    }
}
