/*
 * Tests the janitor room, Scane18. JanitorRoom builds it with the flashlight in slot 1 and the wet
 * soda in slot 2, sets the note flag the test asks for, and opens the bag. The first test lights
 * the room, finds the lever and frees it with the soda, takes the hat's diary page and turns the
 * casket's four wheels to open it. The second checks that nothing answers in the dark and that
 * without the note the poster stays a plain picture.
 */
using UnityEngine;
using Xunit;

/// <summary>J27: the janitor room (Scane18), the poster and its lever, the hat and the casket, with
/// the scripts its scene holds.</summary>
public class JanitorRoomTests : Play
{
    /// <summary>The room as the scene holds it, entered with the flashlight in slot 1 and the wet
    /// soda in slot 2: the lever, the casket's close-up, its wheels and contents show and take
    /// clicks only once the scripts turn them on.</summary>
    static void JanitorRoom(bool womansNote)
    {
        // The tutorial is at 6 so the BagBut click at the end opens the bar.
        HeartSound.showTextTutorial = 6;
        Inventory.flashlightInv = Inventory.sodaWetInv = true;
        Inventory.flashLightNum = 1;
        Inventory.sodaNum = Inventory.InvetoryObjNum = 2;
        // Only with this flag does the poster lead to the lever.
        LookHore.takeListHore = womansNote;
        Open("Scane18");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButJanitor>("Main Camera");
        Attach<ShowJanitor>("Janitor");
        Attach<LocketJanitor>("Locket");
        Place("janitors2", -6f, 2f);
        Place("lever_on", -6f, -1f);
        Place("hat", 6f, 2f);
        Place("shkatoolka2", 3f, -1f);
        Place("shkatoolka1", 6f, -2.5f);
        // The four wheels are children of shkatoolka1 at x -4.5, -3, -1.5 and 0, all at y -4.
        for (int n = 1; n <= 4; n++) Place("shkatoolka1/" + n + "num", -6f + 1.5f * n, -4f);
        Place("gunstar", -3f, 2f);
        Place("203_key", 3f, 2f);
        // lever_on is placed and then hidden with the rest. The found ones keep their scene
        // positions.
        foreach (string hidden in new[] { "lever_off", "lever_on", "gunstar", "203_key", "shkatoolka1", "shkatoolka3" })
        {
            GameObject.Find(hidden).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find(hidden).GetComponent<BoxCollider>().enabled = false;
        }
        // The wheels take no clicks until the casket's close-up is open.
        for (int n = 1; n <= 4; n++) GameObject.Find("shkatoolka1/" + n + "num").GetComponent<BoxCollider>().enabled = false;
        Host.Frame();
        Host.Click(GameObject.Find("BagBut"));
    }


    /// <summary>
    /// Clicks one wheel the given number of times.
    /// </summary>
    static void Turn(int wheel, int clicks)
    {
        for (int i = 0; i < clicks; i++) Click("shkatoolka1/" + wheel + "num");
    }

    [Fact]
    public void Light_poster_lever_hat_page_and_the_casket()
    {
        JanitorRoom(true);
        Assert.StartsWith("A tiny room.", Narration);
        // Slot 1 turns on the flashlight, and after a frame dark is no longer seen.
        Slot(1);
        Host.Frame();
        Assert.StartsWith("You turn on the flashlight.", Narration);
        Assert.False(Seen("dark"));

        // Three clicks, a second apart: the first notices the poster and the third tears it,
        // showing lever_off.
        Click("janitors2");
        Assert.Equal("You observe the poster. Wait a minute...", Narration);
        Host.Run(1f);
        Click("janitors2");
        Host.Run(1f);
        Click("janitors2");
        Assert.Equal("You touch the poster and your arm rips through it. It's a hidden lever.", Narration);
        Assert.True(Seen("lever_off"));
        Host.Run(1f);
        // On its own the lever is stuck. With the soda in slot 2 selected, it frees the lever and
        // uses up the soda, and the next click pulls it and sets levertriger.
        Click("lever_on");
        Assert.StartsWith("You pull the lever, but it's stuck.", Narration);
        Slot(2);
        Click("lever_on");
        Assert.True(ShowJanitor.LeverOpen);
        Assert.False(Inventory.sodaWetInv);
        Click("lever_on");
        Assert.True(ShowJanitor.levertriger);
        Assert.Equal("You pull the lever and hear a noise in the corridor. Something has fallen.", Narration);

        // The hat gives diary page 3. Closing that page brings back Go back.
        Click("hat");
        Assert.True(ButDiary.diary3);
        Host.Run(1f);
        Click("DiaryPrefab(Clone)");
        Assert.Equal("Go back", Label(4));

        Click("shkatoolka2");
        Host.Run(0.3f);
        // janitorLock1 is set after 3 turns of wheel 2 and 1 of wheel 3. The casket opens within
        // 0.6 seconds once wheel 2 has had 14 clicks in all, wheel 3 ten and wheel 4 nine.
        Turn(2, 3); Turn(3, 1);
        Host.Frame();
        Assert.True(LocketJanitor.janitorLock1);
        Turn(2, 2); Turn(3, 9); Turn(4, 5);
        Turn(2, 9); Turn(4, 4);
        Host.Run(0.6f);
        Assert.True(LocketJanitor.janitorLockOpen);
        Assert.True(Playing("shkatoolka3"));
        // The gun and the 203 key take slots 2 and 3, the slot the soda left and the next one.
        Click("gunstar");
        Click("203_key");
        Assert.True(Inventory.gunInv);
        Assert.True(Inventory.keyHoreInv);
        Assert.Equal(new[] { 2, 3 }, new[] { Inventory.gunNum, Inventory.keyHoreNum });
    }

    [Fact]
    public void In_the_dark_nothing_answers_and_before_the_note_the_poster_is_only_a_poster()
    {
        // In the dark, neither the hat nor the poster answers, and the room's opening narration
        // stays.
        JanitorRoom(false);
        Click("hat");
        Click("janitors2");
        Assert.False(ButDiary.diary3);
        Assert.StartsWith("A tiny room.", Narration);

        Slot(1);
        Host.Frame();
        // Lit but without the note, the poster is only a picture and numPoster stays 0.
        Click("janitors2");
        Assert.Equal("A picture of a naked woman on some kind of a beast. She is attractive.", Narration);
        Assert.Equal(0, ShowJanitor.numPoster);
    }
}
