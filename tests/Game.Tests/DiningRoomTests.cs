/*
 * Tests the dining room, Scane16, over two visits. On the first, the scalpel is taken, the broom
 * in slot 1 hits the ceiling four times until the body falls, and the reel behind the window is
 * taken. On the second, after the second tape, the scalpel opens the body for the health key.
 * Scane16() attaches the scene's scripts and places or hides its objects again on each visit.
 */
using UnityEngine;
using Xunit;

/// <summary>J25: the dining room, Scane16, with the scripts its scene holds.</summary>
public class DiningRoomTests : Play
{
    // Shown and clickable only once a script turns it on, as the scene holds it.
    static GameObject Hidden(GameObject go)
    {
        // The object needs both components, or GetComponent returns null and the assignment
        // throws.
        go.GetComponent<SpriteRenderer>().enabled = false;
        go.GetComponent<BoxCollider>().enabled = false;
        return go;
    }

    // The scene's scripts, after Open (and the bag on the first visit).
    static void Scane16()
    {
        // Objects already in the scene are found and hidden. The rest are made with Place in a row
        // at y 2, with keyHealth below at y -1.5. The closing frame lets the scripts start.
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButDinner>("Main Camera");
        Hidden(GameObject.Find("ceiling"));
        Hidden(GameObject.Find("dinner_main2"));
        Hidden(GameObject.Find("man_fallen2"));
        Hidden(GameObject.Find("dinner_window2"));
        // dinner_main takes the broom hits. man_fallen and the reel carry their scripts but stay
        // hidden until the story shows them.
        Place("dinner_main", -7f, 2f).AddComponent<ManFall>();
        Hidden(Place("man_fallen", -4.5f, 2f)).AddComponent<PushStomat>();
        Place("scalpel", -2f, 2f).AddComponent<TakeScalpel>();
        Place("dinner_main3", 2f, 2f);
        Hidden(Place("dinner_window", 4.5f, 2f));
        Hidden(Place("bobinaDinner", 7f, 2f)).AddComponent<TakeBobinaDinner>();
        Hidden(Place("keyHealth", -7f, -1.5f));
        Host.Frame();
    }


    [Fact]
    public void Mop_brings_the_body_down_reel_two_and_scream_scalpel_opens_it_for_the_health_key()
    {
        // The mop from the bathroom in slot 1, the first tape heard.
        Inventory.svabrInv = true;
        // The chained assignment puts the broom in slot 1 and sets the item count to 1.
        Inventory.svabrNum = Inventory.InvetoryObjNum = 1;
        Inventory.bobinaKol = 1;
        // Step 6 is the same tutorial value the other tests set before they use the bag button.
        HeartSound.showTextTutorial = 6;
        Open("Scane16");
        Bag();
        Scane16();
        Assert.StartsWith("Just an ordinary dining room.", Narration);
        Click("scalpel");
        Assert.True(Inventory.scalpelInv);
        Assert.Equal("You pick up a scalpel. It's rusty but still sharp.", Narration);

        Click("BagBut");
        Slot(1);
        // Three hits only widen the crack. The fourth drops the body, shows dinner_main2 and takes
        // the broom out of the inventory.
        for (int hit = 0; hit < 3; hit++) Click("dinner_main");
        Assert.Equal("You hit the ceiling with the broom. The crack became wider.", Narration);
        Assert.False(ManFall.manfall);
        Click("dinner_main");
        Assert.True(ManFall.manfall);
        Assert.Equal("The crack breaks. A headless man falls down on the table. The broom breaks under his weight.", Narration);
        Assert.True(GameObject.Find("dinner_main2").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Inventory.svabrInv);

        // One second on, dinner_main3 reveals the reel. Taking it plays dinner_window2 within 1.4
        // seconds.
        Host.Run(1f);
        Click("dinner_main3");
        Assert.True(GameObject.Find("bobinaDinner").GetComponent<SpriteRenderer>().enabled);
        Click("bobinaDinner");
        Assert.True(Inventory.bobinaInv);
        Host.Run(1.4f);
        Assert.True(Playing("dinner_window2"));

        // The second tape played in room 201, as PlayBobina leaves it.
        Inventory.bobinaInv = false;
        Inventory.bobinaKol = 2;
        PlayBobina.key3found = true;
        // Bag is not called on this visit. With two tapes heard, the opening narration changes.
        Open("Scane16");
        Scane16();
        Assert.Equal("The rotten smell starts to spread. You don't wanna be here.", Narration);
        Click("BagBut");
        Slot(1);
        // The item selected from slot 1 here is the scalpel. The click opens the body and uses the
        // scalpel up.
        Click("man_fallen");
        Assert.True(PushStomat.ManOpen);
        Assert.False(Inventory.scalpelInv);
        Assert.Equal("You look like you enjoy doing this. You're so messed up!", Narration);
        Host.Run(1f);
        // A second click on the opened body hides the fourth button. After 0.3 seconds the key can
        // be clicked, and taking it brings back Go back.
        Click("man_fallen");
        Assert.False(Shown(4));
        Host.Run(0.3f);
        Click("keyHealth");
        Assert.True(Inventory.keyHealthInv);
        Assert.Equal("Go back", Label(4));
    }
}
