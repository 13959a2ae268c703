/*
 * Plays the opening scene, Scane1, with the heartbeat, the menu button, the panel, the fade and
 * the doll attached as the scene holds them. A first launch, with no heartSound pref, plays the
 * heartbeat and walks through the tutorial. A later launch offers the paths at once.
 */
using UnityEngine;
using Xunit;

/// <summary>J11: the opening in the forest, Scane1, with the scripts its scene holds.</summary>
public class Scane1Tests : Play
{
    static void Scane1()
    {
        Open("Scane1");
        Attach<HeartSound>("Heart");
        Attach<MenuButSc>("MenuBut");
        Attach<ContrlPanel>("ContrlPanel");
        Attach<BlackOut>("Fon");
        Place("Doll", 4.25f, -1.59f).AddComponent<DollHit>();
        Host.Frame();
    }

    [Fact]
    public void First_launch_heartbeat_tutorial_and_the_three_paths()
    {
        Scane1();
        Assert.True(Playing("Heart"));
        Assert.StartsWith("You wake up among the trees.", Narration);
        // The first launch stores heartSound, so the next launch skips the tutorial.
        Assert.Equal("true", PlayerPrefs.GetString("heartSound"));

        // The first bag click starts the tutorial at step 0 with the bag still closed. After 6 s
        // the bag line shows, and a second click moves to step 2 and offers the paths.
        Host.Click(GameObject.Find("BagBut"));
        Assert.Equal(0, HeartSound.showTextTutorial);
        Assert.False(Inventory.showInventory);
        Host.Run(6f);
        Assert.Equal("You see your bag on the ground. You grab it.", Narration);
        Host.Click(GameObject.Find("BagBut"));
        Assert.Equal(2, HeartSound.showTextTutorial);
        Assert.Equal(new[] { "Go Left", "Go Right", "Go Forth" }, new[] { Label(3), Label(4), Label(8) });

        // Go Left loads Scane5; Go Forth, in the next test, loads Scane7.
        Press(3);
        Assert.Equal("Scane5", Active);
    }

    [Fact]
    public void Later_launch_offers_the_paths_at_once()
    {
        PlayerPrefs.SetString("heartSound", "true");
        Scane1();
        Assert.False(Playing("Heart"));
        Assert.Equal(6, HeartSound.showTextTutorial);
        Assert.Equal(new[] { "Go Left", "Go Right", "Go Forth" }, new[] { Label(3), Label(4), Label(8) });
        Press(8);
        Assert.Equal("Scane7", Active);
    }

    [Fact]
    public void Doll_is_taken_only_while_the_controls_show()
    {
        Scane1();
        // Before the controls show, the doll ignores clicks. Sending showBut3 to the panel shows
        // them, and then the doll can be taken.
        Host.Click(GameObject.Find("Doll"));
        Assert.False(Inventory.dollInventory);

        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", new object[] { "Go Left", "Scane5" });
        Host.Click(GameObject.Find("Doll"));
        Assert.True(Inventory.dollInventory);
        Assert.StartsWith("You pick up a mutilated doll.", Narration);
        // The doll object is gone 2 s after it is taken.
        Host.Run(2f);
        Assert.Null(GameObject.Find("Doll"));
    }
}
