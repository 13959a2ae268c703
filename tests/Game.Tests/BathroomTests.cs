/*
 * Plays the bathroom of Scane14 through in one test: the ghost, the baking soda, the tap, the
 * curtain, the tank key, the broom and the bucket that gives the second diary page. Scane14 builds
 * the scene with placed objects and attached scripts. Some objects start hidden, as the scene
 * holds them, and are turned on by the scripts as the story moves on. Short Host.Run pauses
 * between clicks let each step's animation or delay end first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J23: the bathroom, Scane14, with the scripts its scene holds.</summary>
public class BathroomTests : Play
{
    // Shown and clickable only once a script turns it on, as the scene holds it.
    static GameObject Hidden(GameObject go)
    {
        // Both the renderer and the collider go off, so the object can be neither seen nor clicked
        // until a script turns both back on.
        go.GetComponent<SpriteRenderer>().enabled = false;
        go.GetComponent<BoxCollider>().enabled = false;
        return go;
    }

    static void Scane14()
    {
        Open("Scane14");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButBathroom>("Main Camera");
        Place("bathroom3", -7f, 2f);
        Hidden(Place("shkafch", -4.5f, 2f));
        Hidden(Place("soda", -2f, 2f));
        Hidden(Place("keyDinner", -7f, -1.5f));
        // The bucket stays visible but takes no click until a later step turns its collider on.
        Place("vedro", -2f, -1.5f).GetComponent<BoxCollider>().enabled = false;
        Attach<TakeVedro>("vedro");
        Attach<BathroomGhost>("ghost");
        Place("Water", 2f, 2f).AddComponent<Water>();
        Place("open", 4.5f, 2f).AddComponent<aOpen>();
        Attach<aClose>("close");
        Attach<scaleHead>("nic_head");
        Place("tolkan", 7f, 2f).AddComponent<tolkanSliv>();
        Place("svabr", -4.5f, -1.5f).AddComponent<TakeSvabr>();
        Host.Frame();
    }


    [Fact]
    public void Ghost_soda_wet_under_the_tap_head_once_tank_key_broom_and_page_two()
    {
        // The list from the hall found, the first tape heard, the flashlight in slot 1.
        LookHore.takeListHore = true;
        PlayBobina.key2found = true;
        Inventory.flashlightInv = true;
        Inventory.flashLightNum = Inventory.InvetoryObjNum = 1;
        HeartSound.showTextTutorial = 6;
        Scane14();
        Assert.StartsWith("It's a small bathroom.", Narration);
        Assert.Equal("Go back", Label(4));
        // The ghost starts between 3.4 s and 3.6 s after the scene opens.
        Host.Run(3.4f);
        Assert.False(Playing("ghost"));
        Host.Run(0.2f);
        Assert.True(BathroomGhost.OpenBathroom);
        Assert.Equal("ShowGhost", GameObject.Find("ghost").GetComponent<Animation>().playing);
        Assert.StartsWith("What was that? A ghost rushed out of the shelf!", Narration);

        Host.Run(1.5f);
        Click("bathroom3");
        Assert.True(GameObject.Find("soda").GetComponent<SpriteRenderer>().enabled);
        Click("soda");
        Assert.True(Inventory.sodaInv);
        Assert.Equal("You pick up baking soda.", Narration);
        Host.Run(1.5f);
        // Clicking the shelf after the soda is taken sets up the tap click.
        Click("shkafch");
        Click("Water");
        Assert.True(Playing("Water"));
        Assert.StartsWith("Well, at least it has water.", Narration);
        Host.Run(2.5f);
        Click("BagBut");
        // With the flashlight in slot 1 (InvetoryObjNum was 1), the soda has gone to slot 2.
        Slot(2);
        Click("Water");
        Assert.True(Inventory.sodaWetInv);
        Assert.False(Inventory.sodaInv);
        Assert.Equal("Soda is viscous now. A good cleaning material.", Narration);

        Click("open");
        Assert.True(aOpen.seeHead);
        Assert.Equal("Damn it! There's a rotten head in the tub! What the hell?!", Narration);
        // The curtain toggles with each click of open: the first opens it and shows the head, the
        // second closes it, and the third opens it again with no new narration, since the head
        // shows only once.
        Host.Run(0.5f);
        Click("open");
        Assert.False(aOpen.shtorOpen);
        Click("svabr");
        Assert.True(Inventory.svabrInv);
        Assert.StartsWith("You grab a compact broom.", Narration);
        Host.Run(0.5f);
        Click("open");
        Assert.True(aOpen.shtorOpen);
        Assert.StartsWith("You grab a compact broom.", Narration);

        Click("tolkan");
        Assert.True(GameObject.Find("keyDinner").GetComponent<SpriteRenderer>().enabled);
        // The Go back button hides while the key is out and returns once the key is taken.
        Assert.False(Shown(4));
        Host.Run(0.3f);
        Click("keyDinner");
        Assert.True(Inventory.keyDinnerInv);
        Assert.Equal("Go back", Label(4));

        Host.Run(0.5f);
        Click("vedro");
        Assert.True(ButDiary.diary2);
        Assert.StartsWith("May 5th, 1957", GameObject.Find("diaryText").GetComponent<Text>().text);
        // The open diary page also hides Go back until the page is clicked away.
        Assert.False(Shown(4));
        Click("DiaryPrefab(Clone)");
        Assert.Equal("Go back", Label(4));
    }
}
