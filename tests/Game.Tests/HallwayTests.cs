/*
 * Tests the upstairs hallway, Scane13. Scane13() builds the scene with the bag, the panel, the
 * camera scripts and the door objects, and hides the headless man and the Woods door. Each test
 * sets story flags first. The tests cover the first visit and its knocking timeline, doors that
 * open only with the matching key selected, the run after the attic with the doorbell, the axe and
 * the Woods key, and death when the player has no axe.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J22: the upstairs hallway, Scane13, with the scripts its scene holds: the rooms'
/// buttons, the knocking, the doorbell, the locked doors and the headless man.</summary>
public class HallwayTests : Play
{
    static void Scane13()
    {
        Open("Scane13");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButHallway>("Main Camera");
        Attach<TextHallway>("Main Camera");
        Place("Open203", -6f, -1f).AddComponent<Open203>();
        Place("OpenDinner", -3f, -1f).AddComponent<OpenDinner>();
        Place("OpenJanitor", 3f, -1f).AddComponent<OpenJanitor>();
        // The headless man and the Woods door wait hidden, their colliders off, until runMan turns them on.
        GameObject man = Place("runMan", 6f, -1f);
        man.GetComponent<SpriteRenderer>().enabled = false;
        man.GetComponent<BoxCollider>().enabled = false;
        man.GetComponent<Animator>().enabled = false;
        man.AddComponent<runMan>();
        GameObject.Find("RunManHit").GetComponent<SpriteRenderer>().enabled = false;
        Place("WoodsDoor", 0f, -3f).GetComponent<BoxCollider>().enabled = false;
        Host.Frame();
    }

    // Past the tutorial the bag button opens the bar.
    static void OpenBag()
    {
        HeartSound.showTextTutorial = 6;
        Host.Click(GameObject.Find("BagBut"));
    }

    /// <summary>
    /// Reads buttons 1 to 9 in order, so array index 0 is button 1. A hidden button reads null, as
    /// the expected arrays show.
    /// </summary>
    static string[] Labels() { return Enumerable.Range(1, 9).Select(Label).ToArray(); }

    [Fact]
    public void First_visit_rooms_and_the_knocking_from_202()
    {
        Scane13();
        // Buttons 7 and 9 are empty on the first visit. After the attic they read Attic and Mr
        // Wood's Office.
        Assert.Equal(new[] { "Enter room 201", "Bathroom", "Enter room 202", "Dining room", "Enter room 203", "Janitor’s room", null, "Go downstairs", null }, Labels());
        Assert.StartsWith("You enter a thin cold corridor.", Narration);
        Assert.True(Playing("HouseAmbient"));
        Assert.False(GameObject.Find("runMan").GetComponent<SpriteRenderer>().enabled);

        // By 7 seconds the low knock and its narration have played. By 17 seconds the high knock
        // and the dread line follow, and hallwayText is 3. Tests that skip this timeline set it to
        // 3 first.
        Host.Run(7f);
        Assert.Equal("You hear a weak knocking from room 202. Your imagination plays with you. Thank god the room is locked.", Narration);
        Assert.True(Playing("stuklow"));
        Assert.False(Playing("stukhight"));
        Host.Run(10f);
        Assert.StartsWith("You feel dread.", Narration);
        Assert.True(Playing("stukhight"));
        Assert.Equal(3, TextHallway.hallwayText);

        // Button 6, Janitor's room, leads to Scane18.
        Press(6);
        Assert.Equal("Scane18", Active);
    }

    [Fact]
    public void Doors_open_only_with_their_key_selected_and_use_it_up()
    {
        // The flashlight is in slot 1, the dining key in slot 2 and the janitor key in slot 3; the
        // item count is 3.
        Inventory.flashlightInv = true; Inventory.flashLightNum = 1;
        Inventory.keyDinnerInv = true; Inventory.keyDinnerNum = 2;
        Inventory.keyJanitorInv = true; Inventory.keyJanitorNum = 3;
        Inventory.InvetoryObjNum = 3;
        TextHallway.hallwayText = 3;
        Scane13();
        OpenBag();

        // The dining door stays shut with nothing selected, and again with the janitor key in slot
        // 3 selected.
        Host.Click(GameObject.Find("OpenDinner"));
        Assert.False(OpenDinner.openDoorDinner);
        Slot(3);
        Host.Click(GameObject.Find("OpenDinner"));
        Assert.False(OpenDinner.openDoorDinner);
        Assert.False(Playing("OpenJanitor"));

        // Clicking slot 3 again clears that selection, and slot 2 picks the dining key. The door
        // opens with the OpenJanitor sound and the key is used up.
        Slot(3);
        Slot(2);
        Host.Click(GameObject.Find("OpenDinner"));
        Assert.True(OpenDinner.openDoorDinner);
        Assert.False(Inventory.keyDinnerInv);
        Assert.True(Playing("OpenJanitor"));

        // Each key used lowers InvetoryObjNum by one, so the count falls from 3 to 1 after both
        // doors.
        Slot(3);
        Host.Click(GameObject.Find("OpenJanitor"));
        Assert.True(OpenJanitor.openDoorJanitor);
        Assert.False(Inventory.keyJanitorInv);
        Assert.Equal(1, Inventory.InvetoryObjNum);

        // The key of 203 lies in the janitor's room.
        Inventory.keyHoreInv = true; Inventory.keyHoreNum = ++Inventory.InvetoryObjNum;
        // The ++ sets the count to 2, so the 203 key is in slot 2. Using it leaves 1 item and
        // nothing picked.
        Slot(2);
        Host.Click(GameObject.Find("Open203"));
        Assert.True(Open203.openDoor203);
        Assert.False(Inventory.keyHoreInv);
        Assert.Equal(new[] { 1, 0 }, new[] { Inventory.InvetoryObjNum, Inventory.InvetoryObjPick });
    }

    [Fact]
    public void After_the_attic_the_doorbell_the_axe_kills_the_headless_man_and_the_Woods_key_opens()
    {
        // The lever has been pulled, the hole is gone, the worm is dead and the doorbell is
        // pending.
        ShowJanitor.levertriger = true;
        AtticHole.gone = true; AtticStolbs.WormDead = true; AtticStolbs.DingDong = true;
        TextHallway.hallwayText = 3;
        Inventory.flashlightInv = true; Inventory.flashLightNum = 1;
        Inventory.gunInv = true; Inventory.gunNum = 2;
        Inventory.axeInv = true; Inventory.axeNum = 3;
        Inventory.keyWoods = true; Inventory.keyWoodsNum = 4;
        Inventory.InvetoryObjNum = 4;
        Scane13();
        Assert.Equal("Attic", Label(7));
        Assert.Equal("Mr Wood's Office", Label(9));
        Assert.StartsWith("You go down the ladder with shaking hands.", Narration);
        // The man shows at once and headlessStuk plays.
        Assert.True(GameObject.Find("runMan").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Playing("headlessStuk"));

        // After 3.5 seconds the doorbell narration and DingSound play, and DingDong is cleared.
        Host.Run(3.5f);
        Assert.Equal("What? A doorbell? Maybe it calls for help! Maybe you should go check it?", Narration);
        Assert.True(Playing("DingSound"));
        Assert.False(AtticStolbs.DingDong);

        OpenBag();
        // The axe in slot 3 kills the man, is used up, stops the knocking and shows RunManHit.
        // Button 9 is hidden for 4 seconds before the office button returns.
        Slot(3);
        Host.Click(GameObject.Find("runMan"));
        Assert.True(runMan.runManDead);
        Assert.False(Inventory.axeInv);
        Assert.False(Playing("headlessStuk"));
        Assert.True(GameObject.Find("RunManHit").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Label(9));
        Host.Run(4f);
        Assert.Equal("Mr Wood's Office", Label(9));

        OpenBag();
        // With the axe gone, the Woods key, given slot 4 at the start, is picked from slot 3. It
        // opens the door and is used up, and the player is not dead.
        Slot(3);
        Host.Click(GameObject.Find("WoodsDoor"));
        Assert.True(runMan.WoodsDoorOpen);
        Assert.False(Inventory.keyWoods);
        Assert.True(Playing("OpenJanitor"));
        Assert.False(deadScane2.dead);
    }

    [Fact]
    public void Headless_man_kills_the_player_without_the_axe()
    {
        AtticHole.gone = true;
        TextHallway.hallwayText = 3;
        Scane13();
        // Without the axe, the click hides button 8. runMan plays by 2 seconds, and dead is set
        // between 2 and 2.5 seconds.
        Host.Click(GameObject.Find("runMan"));
        Assert.Null(Label(8));
        Host.Run(2f);
        Assert.True(Playing("runMan"));
        Assert.False(deadScane2.dead);
        Host.Run(0.5f);
        Assert.True(deadScane2.dead);
    }
}
