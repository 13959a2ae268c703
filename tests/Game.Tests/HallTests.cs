/*
 * Tests the hall, Scane12. Each test sets static story flags first, then calls Hall(), which
 * rebuilds the scene: the ambience, the panel and camera scripts, a row of visible objects, and
 * hidden close-ups, phone parts and suitcase parts below them. Tests then drive clicks, button
 * presses and timed runs. They cover the figure on the first visit, the poster, bible and map, the
 * medkit and its reel, dialling 202, the suitcase locks and pages, and what stays shut until its
 * clue is found.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J17 to J21: the hall, Scane12, with the scripts its scene holds.</summary>
public class HallTests : Play
{
    /// <summary>
    /// The twelve keypad keys as child paths under phone2: index 0 is key 1, "z/z" is index 9 and
    /// "0/0" is index 10.
    /// </summary>
    static readonly string[] keys = { "1/1", "2/2", "3/3", "4/4", "5/5", "6/6", "7/7", "8/8", "9/9", "z/z", "0/0", "#/#1" };
    /// <summary>
    /// The eight suitcase dials. Indexes 0 to 3 are under lockLeft and 4 to 7 under lockRight;
    /// Number1 to Number8 are attached in this order.
    /// </summary>
    static readonly string[] nums = { "lockLeft/num1", "lockLeft/num2", "lockLeft/num3", "lockLeft/num4", "lockRight/num5", "lockRight/num6", "lockRight/num7", "lockRight/num8" };

    /// <summary>The hall as the scene holds it: its ambience kept across loads (a kept one from an
    /// earlier visit is found first), what it shows in a row of its own, and what shows only once
    /// opened (close-ups, the phone's handsets and keys, the suitcase's locks, dials and pages) hidden
    /// and placed apart, with "dark" behind the whole screen.</summary>
    static void Hall()
    {
        Open("Scane12");
        new GameObject("HouseAmbient").AddComponent<soundCry>();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButHall>("Main Camera");
        string[] shown = { "hall", "hallBlur", "hall3", "Phone", "close_chem", "list" };
        // Each visible object gets x = -7 + 2n, from hall at -7 to list at 3, all at y 2.
        for (int n = 0; n < shown.Length; n++) Place(shown[n], -7f + 2f * n, 2f);
        string[] closeUps = { "poster", "bible_1", "bib_1", "bullet_saint", "map", "medkit1", "medkit2", "bobina2" };
        // The close-ups are spaced 2 apart at y 0, from x -7 to 7.
        for (int n = 0; n < closeUps.Length; n++) Hide(Place(closeUps[n], -7f + 2f * n, 0f));
        string[] phone = { "phone1", "phone2" };
        // There are 14 spots at y -2, 1.2 apart, from x -7.8 to 7.8. Indexes 0 and 1 are the
        // handsets; indexes 2 to 13 take keys[n - 2].
        for (int n = 0; n < 14; n++) Hide(Place(n < 2 ? phone[n] : "phone2/" + keys[n - 2], -7.8f + 1.2f * n, -2f));
        string[] suitcase = { "lockLeftCol", "lockRightCol", "5", "lockLeft", "lockRight", "open_chem", "Scenariy/2" };
        // There are 15 spots at y -4, 1.1 apart, from x -7.7 to 7.7. The first seven are suitcase
        // parts; the last eight are the dials nums[n - 7].
        for (int n = 0; n < 15; n++) Hide(Place(n < 7 ? suitcase[n] : nums[n - 7], -7.7f + 1.1f * n, -4f));
        // These are found rather than placed, so they keep their scene positions and are only
        // hidden.
        foreach (string page in new[] { "chemodan", "bib_2", "Scenariy/1e", "Scenariy/2e", "Scenariy/3e", "Scenariy/4e", "Scenariy/5e" }) Hide(GameObject.Find(page));
        GameObject dark = GameObject.Find("dark");
        dark.transform.localScale = new Vector3(18f, 10f, 1f);
        // With its collider off, dark takes no clicks of its own.
        dark.GetComponent<BoxCollider>().enabled = false;
        Attach<LeftMapColid>("poster");
        Attach<RightMapColid>("map");
        Attach<OpenHealth>("hall3");
        Attach<KeyHealth>("medkit2");
        Attach<Phone>("Phone");
        Attach<chemodan>("chemodan");
        Attach<Number1>(nums[0]); Attach<Number2>(nums[1]); Attach<Number3>(nums[2]); Attach<Number4>(nums[3]);
        Attach<Number5>(nums[4]); Attach<Number6>(nums[5]); Attach<Number7>(nums[6]); Attach<Number8>(nums[7]);
        // One frame lets the attached scripts start before the test reads labels or narration.
        Host.Frame();
    }

    /// <summary>
    /// Both components must exist, or GetComponent returns null and the assignment throws.
    /// </summary>
    static void Hide(GameObject go)
    {
        go.GetComponent<BoxCollider>().enabled = false;
        go.GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// True while the control panel's text shows. Each close-up opened in these tests turns it off.
    /// </summary>
    static bool Controls { get { return GameObject.Find("ContrlPanel").GetComponent<Text>().enabled; } }

    [Fact]
    public void Hall_turns_figure_runs_once_then_upstairs()
    {
        Hall();
        Assert.True(Playing("HouseAmbient"));
        Assert.StartsWith("You emerge from the darkness to a vivid hall.", Narration);
        Assert.Equal("Look right", Label(4));
        Assert.False(Shown(3));

        // Pressing Look right starts the figure. Half a second later mrwoods plays WoodsRun and
        // the buttons become Look left and Go Upstairs.
        Press(4);
        Assert.StartsWith("In the corner of your eye you see a figure", Narration);
        Host.Run(0.5f);
        Assert.True(Playing("mrwoods"));
        Assert.Equal("WoodsRun", GameObject.Find("mrwoods").GetComponent<Animation>().playing);
        Assert.Equal(new[] { "Look left", "Go Upstairs" }, new[] { Label(3), Label(4) });

        Press(3);
        Assert.Equal("You see a barricaded door. What's happened in here?", Narration);
        Assert.False(Shown(3));
        Press(4);
        Assert.StartsWith("The stairs lead to the second floor.", Narration);
        Press(4);
        Assert.Equal("Scane13", Active);
        // The ambience is stopped so the second visit can show that the newly made HouseAmbient
        // does not play.
        GameObject.Find("HouseAmbient").GetComponent<AudioSource>().Stop();

        Hall();
        // On the return visit there is no figure, and the view opens on the left and upstairs
        // buttons.
        Assert.Null(GameObject.Find("mrwoods"));
        Assert.False(Playing("HouseAmbient"));
        Assert.Equal(new[] { "Look left", "Go Upstairs" }, new[] { Label(3), Label(4) });
    }

    [Fact]
    public void Poster_bible_bullet_and_map()
    {
        // With WormDead set, bible_1 can be opened. The last test shows it hidden and inert
        // without this flag.
        AtticStolbs.WormDead = true;
        Hall();
        // The poster close-up hides the controls and the fourth button until it is clicked shut.
        Click("hall");
        Assert.True(Seen("poster"));
        Assert.False(Controls);
        Assert.False(Shown(4));
        Host.Run(0.4f);
        Click("poster");
        Assert.False(Seen("poster"));
        Assert.True(Controls);
        Assert.Equal("Look right", Label(4));

        Host.Run(0.4f);
        Click("bible_1");
        Assert.True(Seen("bib_1"));
        Host.Run(0.4f);
        Click("bib_1");
        Assert.True(Seen("bib_2"));
        Host.Run(0.5f);
        // Taking the bullet sets gunActive and hallText to 90 and plays its animation. After 1.4
        // seconds bib_2 is closed and the loading narration shows.
        Click("bullet_saint");
        Assert.True(Inventory.gunActive);
        Assert.Equal(90, ButHall.hallText);
        Assert.True(Playing("bullet_saint"));
        Host.Run(1.4f);
        Assert.StartsWith("You load a bullet into the gun.", Narration);
        Assert.False(Seen("bib_2"));
        Assert.Equal("Look right", Label(4));

        // hallBlur is clicked after Press(4). While the map is open, the third button is hidden.
        Press(4);
        Click("hallBlur");
        Assert.True(Seen("map"));
        Assert.False(Shown(3));
        Host.Run(0.4f);
        Click("map");
        Assert.False(Seen("map"));
        Assert.Equal(new[] { "Look left", "Go Upstairs" }, new[] { Label(3), Label(4) });
    }

    [Fact]
    public void Medkit_opens_with_its_key_and_gives_the_third_reel()
    {
        // The health key is in slot 1, two tapes have been heard, and the tutorial is at 6 so the
        // bag opens.
        Inventory.keyHealthInv = true;
        Inventory.InvetoryObjNum = Inventory.keyHealthNum = 1;
        Inventory.bobinaKol = 2;
        HeartSound.showTextTutorial = 6;
        Hall();
        Bag();
        Press(4);
        Click("hall3");
        Assert.True(Seen("medkit1"));
        Assert.False(Controls);
        Host.Run(0.5f);
        // With no key selected, clicking the lid only plays medkit1 and hides medkit2.
        Click("medkit2");
        Assert.True(Playing("medkit1"));
        Assert.False(Seen("medkit2"));

        Click("BagBut");
        // With the key selected from slot 1, the lid plays OpenHealth and uses up the key.
        // HealthOpened is set half a second later.
        Slot(1);
        Click("medkit2");
        Assert.True(Playing("OpenHealth"));
        Assert.False(Inventory.keyHealthInv);
        Host.Run(0.5f);
        Assert.True(KeyHealth.HealthOpened);
        Click("medkit2");
        Assert.True(Seen("medkit2"));
        Assert.True(Seen("bobina2"));
        Click("bobina2");
        Assert.True(Inventory.bobinaInv);
        Assert.True(OpenHealth.bobinaHealthDel);
        Assert.True(Playing("bobina2"));

        // Opened again, the medkit no longer offers the reel taken from it.
        Host.Run(1f);
        // medkit1 closes the kit and hall3 reopens it. A second click on bobina2 leaves the item
        // count at 1.
        Click("medkit1");
        Host.Run(0.5f);
        Click("hall3");
        Host.Run(0.5f);
        Click("medkit2");
        Click("bobina2");
        Assert.Equal(1, Inventory.InvetoryObjNum);
    }

    [Fact]
    public void Phone_202_opens_room_202_other_numbers_ring()
    {
        // key4found is needed for 202 to connect. The last test leaves it unset, and then the same
        // dialling does nothing.
        PlayBobina.key4found = true;
        Hall();
        Press(4);
        Click("Phone");
        Assert.True(Seen("phone1"));
        Assert.False(Controls);
        Host.Run(0.5f);
        Click("phone1");
        Assert.True(Seen("phone2"));
        Host.Run(0.5f);
        // Dialling 2, 0, 2 and running one frame plays 202 (1), opens the hallway door and sets
        // openPicMan.
        Click("phone2/2/2");
        Click("phone2/0/0");
        Click("phone2/2/2");
        Host.Frame();
        Assert.True(Playing("202 (1)"));
        Assert.True(ButHallway.opendoorHallway);
        Assert.True(Phone.openPicMan);

        // Clicking phone2 stops the call. Picking up again and dialling 5 plays the busy tone,
        // gudki.
        Click("phone2");
        Assert.False(Playing("202 (1)"));
        Host.Run(0.5f);
        Click("phone1");
        Host.Run(0.5f);
        Click("phone2/5/5");
        Host.Frame();
        Assert.True(Playing("phone2/gudki"));

        // A click at world (8, 3), clear of every placed object, closes the phone, stops the tone
        // and restores the hall buttons.
        Host.Click(Camera.main.WorldToScreenPoint(new Vector3(8f, 3f, 0f)));
        Assert.False(Seen("phone2"));
        Assert.False(Playing("phone2/gudki"));
        Assert.Equal(new[] { "Look left", "Go Upstairs" }, new[] { Label(3), Label(4) });
    }

    [Fact]
    public void Suitcase_locks_open_and_the_story_pages_turn()
    {
        Hall();
        Press(4);
        Click("close_chem");
        Assert.True(Seen("chemodan"));
        Assert.False(Controls);
        Host.Run(0.3f);
        Click("lockLeftCol");
        Host.Run(0.5f);
        // The left lock opens with dials 1, 3 and 4 given 9, 1 and 5, leaving dial 2 alone, and it
        // sets Lock2Open. The right lock then sets Lock1Open.
        Click(nums[0], 9);
        Click(nums[2], 1);
        Click(nums[3], 5);
        Host.Frame();
        Assert.True(chemodan.Lock2Open);
        Click("lockRightCol");
        Host.Run(0.5f);
        Click(nums[4], 1);
        Click(nums[5], 3);
        Click(nums[6], 1);
        Click(nums[7], 5);
        Host.Frame();
        // Once both locks are open, open_chem replaces chemodan and the hall buttons return.
        Assert.True(chemodan.Lock1Open);
        Assert.True(Seen("open_chem"));
        Assert.False(Seen("chemodan"));
        Assert.Equal(new[] { "Look left", "Go Upstairs" }, new[] { Label(3), Label(4) });

        Click("open_chem");
        Assert.True(Seen("Scenariy/1e"));
        Assert.False(Controls);
        // Each click, half a second apart, shows page n and hides page n - 1; for example, page 2
        // shows 2e and hides 1e. A further click after 5e closes the pages and returns the
        // controls.
        for (int page = 2; page <= 5; page++)
        {
            Host.Run(0.5f);
            Click("Scenariy/2");
            Assert.True(Seen("Scenariy/" + page + "e"));
            Assert.False(Seen("Scenariy/" + (page - 1) + "e"));
        }
        Assert.True(Playing("Scenariy"));
        Host.Run(0.5f);
        Click("Scenariy/2");
        Assert.False(Seen("Scenariy/5e"));
        Assert.True(Controls);
    }

    [Fact]
    public void Bible_and_room_202_wait_for_their_clues()
    {
        // Neither WormDead nor key4found is set here. bible_1 stays hidden and inert, and dialling
        // 202 neither rings nor opens the door.
        Hall();
        Assert.False(Seen("bible_1"));
        Click("bible_1");
        Assert.False(Seen("bib_1"));

        Press(4);
        Click("Phone");
        Host.Run(0.5f);
        Click("phone1");
        Host.Run(0.5f);
        Click("phone2/2/2");
        Click("phone2/0/0");
        Click("phone2/2/2");
        Host.Frame();
        Assert.False(Playing("202 (1)"));
        Assert.False(Playing("phone2/gudki"));
        Assert.False(ButHallway.opendoorHallway);
    }
}
