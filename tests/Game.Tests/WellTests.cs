/*
 * Plays the well scenes. As in the shed fixture, the constructor hooks Hold to sceneLoaded so
 * Scane5 and Scane6 get their scripts, tags and placed objects on load. The single fact opens
 * Scane5 with crucifix and comb in the bag and waits for the hand to surface. It then drops the
 * crucifix and fishes it out, and finally takes the key with the comb.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>J13: Scane5 and Scane6, the well, with the scripts their scenes hold.</summary>
public class WellTests : Play
{
    public WellTests()
    {
        SceneManager.sceneLoaded += (scene, mode) => Hold(scene.name);
    }

    // Attached as Unity does when it opens the scene; what the test clicks stands apart.
    static void Hold(string scene)
    {
        Attach<ContrlPanel>("ContrlPanel");
        if (scene == "Scane5")
        {
            Attach<ButWell>("Main Camera");
        }
        if (scene == "Scane6")
        {
            // Each tag is set through the GameObject of the component Attach returns.
            Attach<WellScreamer>("ManScreamer").gameObject.tag = "ManScreamer";
            Attach<HandShow>("hand").gameObject.tag = "HandKey";
            Place("6", 4f, -2f).GetComponent<SphereCollider>();
            GameObject crest = Place("curf", -5f, -2f);
            crest.tag = "Crest";
            // The curf starts with its box collider off, yet the fact clicks it after the drop
            // made at the 6 object.
            crest.GetComponent<BoxCollider>().enabled = false;
            crest.AddComponent<CrestDrop>();
        }
    }

    static void Next(int button)
    {
        Press(button);
        Host.Frame();
    }

    [Fact]
    public void Crucifix_dropped_and_fished_out_then_the_key_from_the_hand()
    {
        Bag();
        // Crucifix, comb and the open inventory are set before Scane5 opens, giving the slots used
        // below.
        crestHit.crestInventory = true;
        Inventory.combinv = true;
        Inventory.showInventory = true;
        Open("Scane5");
        Host.Frame();
        Assert.StartsWith("Your see an overgrown glade.", Narration);
        Assert.Equal(new[] { "Look into the well", "Back to glade" }, new[] { Label(3), Label(4) });
        Next(3);
        // The hand surfaces between 2.9 and 3.1 s after the press; the key buttons and narration
        // are in place two seconds later, at z -9.24 to two places.
        Host.Run(2.9f);
        Assert.False(HandShow.handshow);
        Host.Run(0.2f);
        Assert.True(HandShow.handshow);
        Host.Run(2f);
        Assert.Equal(new[] { "Reach the key", "Move away" }, new[] { Label(3), Label(4) });
        Assert.StartsWith("What the hell!? A pale arm has surfaced", Narration);
        Assert.Equal(-9.24f, GameObject.Find("hand").transform.position.z, 2);

        // Slot 1 used on the well drops the crucifix; half a second on, slot 1 on the curf fishes
        // it back with KeySound.
        Slot(1);
        Host.Click(GameObject.Find("6"));
        Assert.True(CrestDrop.crestDrop);
        Assert.False(crestHit.crestInventory);
        Assert.StartsWith("You're trying to reach the key with a crucifix", Narration);
        Host.Run(0.5f);
        Slot(1);
        Host.Click(GameObject.Find("curf"));
        Assert.False(CrestDrop.crestDrop);
        Assert.True(crestHit.crestInventory);
        Assert.True(Playing("KeySound"));
        Host.Run(0.5f);

        // Slot 2 on the hand takes the key and uses up the comb, leaving only "Move away", which
        // ends with Scane5 active.
        Slot(2);
        Host.Click(GameObject.Find("hand"));
        Assert.True(Inventory.keyinv);
        Assert.False(Inventory.combinv);
        Assert.Equal("You pick up the key. The arm slowly drowns. Your skin is crawling.", Narration);
        Assert.False(Shown(3));
        Assert.Equal("Move away", Label(4));
        Next(4);
        Assert.Equal("Scane5", Active);
    }
}
