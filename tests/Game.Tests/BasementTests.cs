/*
 * Tests the rating screen and the basement, where scene changes by button or timer are real loads.
 * A handler on sceneLoaded attaches each newly opened scene's scripts, so the scene reached at run
 * time is ready to check. The man's timed kill is tested alone and then checked against a crucifix
 * hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>J16: ScaneTrue and Scane11, the basement, with the scripts their scenes hold.</summary>
public class BasementTests : Play
{
    /// <summary>
    /// Set by Hold whenever ScaneTrue loads, so a test can call the rating screen's Cancel and OK
    /// directly.
    /// </summary>
    ScaneTrue rating;

    public BasementTests()
    {
        // Hooked in the constructor, so even scenes reached later by a timer or button press get
        // their scripts when sceneLoaded fires.
        SceneManager.sceneLoaded += (scene, mode) => Hold(scene.name);
    }

    // Attached as Unity does when it opens the scene; what the test clicks stands apart.
    void Hold(string scene)
    {
        Attach<ContrlPanel>("ContrlPanel");
        Attach<BlackOut>("Fon");
        if (scene == "ScaneTrue")
        {
            rating = Attach<ScaneTrue>("Canvas");
        }
        if (scene == "Scane11")
        {
            Attach<MenuButSc>("MenuBut");
            Attach<ButBasement>("Main Camera");
            Place("man", 3f, -1f);
            Attach<ManBasmentSreamer>("ManScreamer");
            // The photo's frame takes clicks once the man is gone; the photo, shown over it, once it is shown.
            GameObject frame = Place("9", -3f, -1f);
            frame.GetComponent<BoxCollider>().enabled = false;
            Place("poster", -3f, -1f).GetComponent<BoxCollider>().enabled = false;
            frame.AddComponent<PosterColid>();
        }
    }

    static void Go(string scene)
    {
        Open(scene);
        // One frame lets the load started by Open land and fire sceneLoaded, which runs Hold.
        Host.Frame();
    }

    [Fact]
    public void Rating_cancel_leads_to_the_basement_and_its_way_out()
    {
        Go("ScaneTrue");
        Assert.Equal("Hi guys! Could you rate our game? It won't take long, but your opinion is important for us.", GameObject.Find("Message").GetComponent<Text>().text);
        rating.Cancel();
        // The switch to Scane11 lands between 0.4 s and 0.6 s after Cancel.
        Host.Run(0.4f);
        Assert.Equal("ScaneTrue", Active);
        Host.Run(0.2f);
        Assert.Equal("Scane11", Active);
        // This frame lets the Scane11 scripts attached by Hold start before the menu button and
        // narration are checked.
        Host.Frame();
        Assert.False(GameObject.Find("MenuBut").GetComponent<Button>().enabled);
        Assert.StartsWith("The old doors led to the basement", Narration);
        Assert.Equal("Leave the basement", Label(3));
        Press(3);
        Assert.Equal("Scane1", Active);
    }

    [Fact]
    public void Rating_ok_opens_the_store_and_after_the_end_the_main_screen()
    {
        TheEnd.GameEnd = true;
        Go("ScaneTrue");
        rating.OK();
        // Host records the link instead of opening it.
        Assert.Contains("play.google.com/store/apps", Host.OpenedURL);
        Host.Run(0.6f);
        Assert.Equal("MainScreen", Active);
        Assert.False(TheEnd.GameEnd);
    }

    [Fact]
    public void Left_alone_the_man_kills_about_twelve_seconds_in()
    {
        Go("Scane11");
        Host.Run(2f);
        Assert.StartsWith("You see a silhouette that has appeared at the end of the pathway.", Narration);
        // The kill lands between 11.8 s (2 + 9.8) and 12.0 s; compare the 12.2 s survived in the
        // crucifix test.
        Host.Run(9.8f);
        Assert.False(deadScane2.dead);
        Host.Run(0.2f);
        Assert.True(deadScane2.dead);
        Assert.True(Playing("ManScreamer"));
    }

    [Fact]
    public void Crucifix_kills_the_man_then_the_photo_and_the_way_on()
    {
        Bag();
        crestHit.crestInventory = true;
        Inventory.showInventory = true;
        Go("Scane11");
        // At 8 s, before the 12 s kill, the crucifix in slot 1 is chosen and the man hit; 4.2 s
        // later (12.2 s) the player still lives.
        Host.Run(8f);
        Slot(1);
        Host.Click(GameObject.Find("man"));
        Assert.False(crestHit.crestInventory);
        Assert.True(Playing("deathman"));
        Assert.False(Shown(3));
        Host.Run(4.2f);
        Assert.False(deadScane2.dead);
        Assert.StartsWith("You take out the old crucifix and hit the dark man with it.", Narration);
        Assert.Equal("Leave the basement", Label(3));
        Assert.Null(GameObject.Find("man"));

        Host.Click(GameObject.Find("9"));
        Assert.StartsWith("This is a family photo.", Narration);
        Host.Click(GameObject.Find("poster"));
        Assert.Equal("There are no obstacles now, the path is clear.", Narration);
        Press(4);
        Assert.Equal("Scane12", Active);
    }
}
