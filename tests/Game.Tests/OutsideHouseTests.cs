/*
 * Walks the outside of the house through Scane8, Scane9 and Scane10. A sceneLoaded handler
 * attaches each scene's scripts as it opens, so a button press that loads the next scene finds its
 * scripts ready. The first test plays the door, the note, the hook and the comb without the key.
 * The second starts in Scane9 holding the key and opens the basement. Items held before a scene
 * opens are set through static fields, which Play resets for each test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>J15: Scane8 to Scane10, outside the house, with the scripts their scenes hold.</summary>
public class OutsideHouseTests : Play
{
    public OutsideHouseTests()
    {
        // Every scene load runs Hold, including the ones triggered by button presses.
        SceneManager.sceneLoaded += (scene, mode) => Hold(scene.name);
    }

    // Attached as Unity does when it opens the scene; what the test clicks stands apart.
    static void Hold(string scene)
    {
        // The narration panel is attached in every scene loaded; the other scripts depend on the
        // scene name.
        Attach<ContrlPanel>("ContrlPanel");
        if (scene == "Scane8")
        {
            Attach<ButOutHouse>("Main Camera");
            Place("door", 0f, -1f).AddComponent<DoorSound>();
        }
        if (scene == "Scane9")
        {
            Attach<ButRightHouse>("Main Camera");
            Attach<BlackOut>("Fon");
            Place("lock", 2f, -1f).AddComponent<OpenDoor>();
        }
        if (scene == "Scane10")
        {
            Attach<ButLeftHouse>("Main Camera");
            GameObject hook = Place("hook", -2f, -1f);
            hook.tag = "Hang";
            hook.AddComponent<HookHit>();
            Place("note", 2f, -1f).AddComponent<ListHit>();
            Place("away_full", 5f, 2f);
            Place("comb", 6f, -3f).AddComponent<CombScript>();
        }
    }

    /// <summary>
    /// Presses a control button, then runs one frame so the scene it loads gets its scripts through
    /// Hold.
    /// </summary>
    static void Next(int button)
    {
        Press(button);
        Host.Frame();
    }

    [Fact]
    public void Door_note_hook_and_rope_then_the_lock_without_the_key()
    {
        // The crest and a rope in slot 2 are held before the walk starts. The hook taken later
        // gets number 3, and the comb click then uses up both the hook and the rope.
        crestHit.crestInventory = true;
        HangHit.hangInventory = true;
        HangHit.hangNum = 2;
        Open("Scane8");
        Host.Frame();
        Assert.StartsWith("The pass leads to an old mansion", Narration);
        Assert.Equal(new[] { "Go to the left", "Go to the right", "Go back" }, new[] { Label(3), Label(4), Label(8) });
        // The door sound is stopped before each knock, so Playing proves that this click restarted
        // it; the same line shows on both knocks.
        for (int knock = 0; knock < 2; knock++)
        {
            GameObject.Find("door").GetComponent<AudioSource>().Stop();
            Host.Click(GameObject.Find("door"));
            Assert.True(Playing("door"));
            Assert.StartsWith("You're trying to open the door, but it's tightly boarded up.", Narration);
        }

        Next(3);
        Assert.StartsWith("The left path leads you to a mutilated dead body", Narration);
        Host.Click(GameObject.Find("note"));
        Assert.True(ListHit.dellist);
        Assert.Equal("A note says \"STAY AWAY\". Not the best thing to find in a cold dark forest..", Narration);
        Host.Click(GameObject.Find("hook"));
        Assert.True(HookHit.hookInventory);
        Assert.Equal(3, HookHit.hookNum);
        Assert.StartsWith("You barely pull out the hook from the body.", Narration);
        Host.Click(GameObject.Find("comb"));
        Assert.True(Inventory.combinv);
        Assert.False(HookHit.hookInventory);
        // The rope leaves the bag only after a short delay, so it is checked after 0.4 s.
        Host.Run(0.4f);
        Assert.False(HangHit.hangInventory);

        // From the dead body, two presses of button 4 lead to the basement entrance.
        Next(4);
        Next(4);
        Assert.StartsWith("You see the basement entrance", Narration);
        // Without the key, the lock only describes itself, and Go back is the one control left.
        Host.Click(GameObject.Find("lock"));
        Assert.True(OpenDoor.textLock);
        Assert.Equal("A massive steel lock seals the doors, you probably need a key to remove it.", Narration);
        Assert.Equal("Go back", Label(3));
    }

    [Fact]
    public void The_key_opens_the_basement_after_the_long_fade()
    {
        Bag();
        crestHit.crestInventory = true;
        Inventory.keyinv = true;
        Inventory.showInventory = true;
        Open("Scane9");
        Host.Frame();
        // Selecting slot 2 before the lock click is what lets the click use the key.
        Slot(2);
        Host.Click(GameObject.Find("lock"));
        Assert.False(Inventory.keyinv);
        Assert.True(Playing("OpenDoorSound"));
        Assert.False(OpenDoor.textLock);
        Assert.False(Shown(3));
        // The long fade keeps Scane9 active at 2.5 s, and ScaneTrue is active by 2.7 s.
        Host.Run(2.5f);
        Assert.Equal("Scane9", Active);
        Host.Run(0.2f);
        Assert.Equal("ScaneTrue", Active);
    }
}
