/*
 * Plays the shed and pram scenes through xUnit facts. The constructor hooks Hold to sceneLoaded,
 * so each scene a test opens gets its scripts attached and its clickable objects placed before any
 * assertion runs. Each fact sets static inventory flags first, then moves between scenes with Go,
 * presses buttons with Next, clicks objects and runs time forward. It checks narration, button
 * labels, audio and the deadScane2.dead flag. The first fact takes the crucifix, puts it back and
 * lays the doll; the second checks the two ways to die.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>J12: Scane2 to Scane4, the shed and the pram, with the scripts their scenes hold.</summary>
public class ShedTests : Play
{
    public ShedTests()
    {
        // xUnit builds a fresh instance for each fact, so the handler is registered as each test
        // starts, ahead of its first scene load.
        SceneManager.sceneLoaded += (scene, mode) => Hold(scene.name);
    }

    // Attached as Unity does when it opens the scene; what the test clicks stands apart.
    static void Hold(string scene)
    {
        // ContrlPanel goes on for every scene load, whatever its name; the named branches below
        // only add to it.
        Attach<ContrlPanel>("ContrlPanel");
        if (scene == "Scane2")
        {
            Attach<BabyForest>("Main Camera");
            // GameObject.Find returns null when no object has this name, so the next line would
            // throw if Scane2 lacked a mother.
            GameObject mother = GameObject.Find("mother");
            mother.tag = "Rotation Mam";
            mother.AddComponent<screamrotate>();
            mother.AddComponent<screamscale>();
        }
        if (scene == "Scane3")
        {
            Attach<ButBaby>("Main Camera");
            // The placed woman carries GirlInv and is the object the second fact clicks.
            Place("woman", 2f, 0f).AddComponent<GirlInv>();
        }
        if (scene == "Scane4")
        {
            Attach<ButCrest>("Main Camera");
            // This tagged crucifix is the one the first fact clicks to take and, through the pram,
            // put back.
            GameObject crest = Place("crest", -1.19f, 0.44f);
            crest.tag = "Crest";
            crest.AddComponent<crestHit>();
            // The pram takes clicks only once the crucifix is out, and the laid doll only after its fade.
            Place("carriage 1", 3f, -2f).GetComponent<BoxCollider>().enabled = false;
            GameObject doll = GameObject.Find("pram doll");
            doll.GetComponent<BoxCollider>().enabled = false;
            doll.AddComponent<PuttingDoll>();
        }
    }

    static void Go(string scene)
    {
        // The single frame after opening lets the new scene's scripts take their first step before
        // narration or labels are read.
        Open(scene);
        Host.Frame();
    }

    static void Next(int button)
    {
        Press(button);
        Host.Frame();
    }

    [Fact]
    public void Crucifix_taken_and_put_back_then_the_doll_laid_in_the_pram()
    {
        // Doll and open inventory are set before the scene opens, so the pram can later take the
        // doll from slot 1.
        Bag();
        Inventory.dollInventory = true;
        Inventory.showInventory = true;
        Go("Scane2");
        Assert.StartsWith("You see a tiny wooden shed on a hill.", Narration);
        Assert.Equal(new[] { "Back to glade", "Into the shed" }, new[] { Label(3), Label(4) });
        Next(4);
        Assert.StartsWith("You notice a pale thin woman", Narration);
        Assert.Equal(new[] { "Out of the shed", "Look into the pram" }, new[] { Label(3), Label(4) });
        Next(4);
        Assert.Equal("Leave the pram", Label(3));
        AudioSource cry = GameObject.Find("baby_crying").GetComponent<AudioSource>();
        Assert.True(cry.isPlaying);

        // Taking the crucifix stops the crying: the volume reaches 0 within one second of run
        // time.
        Host.Click(GameObject.Find("crest"));
        Assert.True(crestHit.crestInventory);
        Assert.Equal("You took a rusted crucifix from the pram. The crying has stopped.", Narration);
        Host.Run(1f);
        Assert.Equal(0f, cry.volume);

        // With slot 2 chosen, clicking the pram returns the crucifix and the cry climbs back to
        // volume 1 within a second.
        Slot(2);
        Host.Click(GameObject.Find("carriage 1"));
        Assert.False(crestHit.crestInventory);
        Assert.StartsWith("You hear a door squeak after putting the crucifix back.", Narration);
        Host.Run(1f);
        Assert.Equal(1f, cry.volume);

        Host.Click(GameObject.Find("crest"));
        Host.Run(1f);
        // After the crucifix is taken again, slot 1 lays the doll: putingDoll turns true, the doll
        // leaves the inventory, and baby_crying is gone one frame later.
        Slot(1);
        Host.Click(GameObject.Find("carriage 1"));
        Assert.True(Inventory.putingDoll);
        Assert.False(Inventory.dollInventory);
        Assert.StartsWith("You hear an eery laugh.", Narration);
        Host.Frame();
        Assert.Null(GameObject.Find("baby_crying"));

        // Two presses of button 3 step the narration on to the woman's vanishing, with the player
        // still alive.
        Next(3);
        Assert.Equal("You place the doll inside the pram. You feel much better now.", Narration);
        Next(3);
        Assert.Equal("It seems that woman disappeared, but you can still sense her presence.", Narration);
        Assert.Equal("Into the shed", Label(4));
        Assert.False(deadScane2.dead);
    }

    [Fact]
    public void The_woman_kills_and_so_does_the_mother_while_the_crucifix_is_kept()
    {
        Go("Scane3");
        Host.Click(GameObject.Find("woman"));
        // Button 3 is hidden right after the click, and the death only lands between the click and
        // 2.1 seconds later.
        Assert.False(Shown(3));
        Host.Run(2.1f);
        Assert.True(deadScane2.dead);
        Assert.True(Playing("woman_screamer"));

        deadScane2.dead = false; // taken by the death screen
        // A crucifix still held on entering Scane2 brings the mother's death at once, hiding both
        // buttons.
        crestHit.crestInventory = true;
        Go("Scane2");
        Assert.False(Shown(3));
        Assert.False(Shown(4));
        Assert.True(deadScane2.dead);
        Assert.True(Playing("mother"));
    }
}
