/*
 * Plays room 201, Scane15, with its scripts attached by hand. Objects the scene hides start with
 * their sprite and collider off and take no clicks until a script turns them on. The first test
 * drops the painting, dials the safe, and takes the janitor key and a reel. The second takes the
 * reel from the bed after a new game and plays it in the recorder. The third lets the doll kill
 * the player while a tape plays, once in each of three languages. The waits between clicks let
 * each close-up's fade finish before the next click counts.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>J24: room 201, Scane15: the painting, the safe, the reels, the recorder and the doll.</summary>
public class Room201Tests : Play
{
    /// <summary>
    /// The audio object of the first English tape, named by its path in the scene.
    /// </summary>
    const string Tape1 = "bobinaAnim/bobina1Eng";

    // Shown and clickable only once a script turns it on, as the scene holds it.
    static GameObject Hidden(GameObject go)
    {
        go.GetComponent<SpriteRenderer>().enabled = false;
        go.GetComponent<BoxCollider>().enabled = false;
        return go;
    }

    static void Scane15()
    {
        Open("Scane15");
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButBobina>("Main Camera");
        Place("cartina", -7f, 2f).AddComponent<cartinaPush>();
        Place("201", -4.5f, 2f);
        Hidden(Place("triangle", -2f, 2f));
        Hidden(Place("Right", 2f, 2f));
        Hidden(GameObject.Find("lock")).AddComponent<OpenLock>();
        Hidden(Place("safe2", 4.5f, 2f)).AddComponent<SafeScreen>();
        Hidden(Place("safe1", 7f, 2f));
        Hidden(Place("key", -7f, -1.5f));
        Hidden(Place("keyLook", -4.5f, -1.5f));
        Hidden(Place("safe_bobin", -2f, -1.5f));
        Place("bobina", 2f, -1.5f).AddComponent<TakeBobina>();
        Place("bobinaplayer", 4.5f, -1.5f).AddComponent<PlayBobina>();
        Hidden(Place("doll", 7f, -1.5f)).AddComponent<ShowDoll>();
        // One frame lets the attached scripts start before the narration is read.
        Host.Frame();
    }


    [Fact]
    public void Painting_falls_and_the_dialled_safe_gives_the_janitor_key_and_a_reel()
    {
        // The HANDSOME code from the typewriter in room 202 counts as typed before this room
        // opens.
        LookMashinka.keyHandsome = true;
        Scane15();
        Assert.StartsWith("A small room.", Narration);
        // The first click describes the painting; the second makes it fall and shows the safe.
        Click("cartina");
        Assert.StartsWith("This is a replica of Hieronymus Bosch's", Narration);
        Click("cartina");
        Assert.True(cartinaPush.cartdown);
        Assert.Equal("You touch the frame and the picture falls down. You see an old safe.", Narration);

        // Clicking 201 opens the dial close-up, which hides button 4. The 0.6 s wait lets the
        // close-up settle.
        Click("201");
        Assert.False(Shown(4));
        Host.Run(0.6f);
        // The combination is written as turns: a positive count clicks Right, a negative count
        // clicks triangle. So the sequence is 1 right, 4 left, 1 right, 8 left, with a 0.6 s wait
        // after each click.
        foreach (int turns in new[] { 1, -4, 1, -8 })
            for (int i = 0; i < Math.Abs(turns); i++)
            {
                Click(turns > 0 ? "Right" : "triangle");
                Host.Run(0.6f);
            }
        Assert.True(OpenLock.lockOpen);
        // Left open and untouched, the key and the reel take no clicks in the room.
        Click("safe2");
        Host.Run(0.6f);
        Click("safe1");
        Host.Run(0.6f);
        Click("key");
        Click("safe_bobin");
        Assert.False(Seen("keyLook"));
        Assert.False(Inventory.bobinaInv);

        // Reopening the close-up and clicking safe2 shows the key and the reel, and after the
        // waits each of them takes clicks.
        Click("201");
        Host.Run(0.6f);
        Click("safe2");
        Assert.True(GameObject.Find("key").GetComponent<SpriteRenderer>().enabled);
        Assert.True(GameObject.Find("safe_bobin").GetComponent<SpriteRenderer>().enabled);
        Host.Run(0.6f);
        Click("key");
        Host.Run(0.4f);
        // The key is taken from its close-up, keyLook, not by the first click on it.
        Click("keyLook");
        Assert.True(Inventory.keyJanitorInv);
        Host.Run(0.4f);
        Click("safe_bobin");
        Assert.True(Inventory.bobinaInv);
        // Clicking safe1 leaves the safe and brings back Go back.
        Click("safe1");
        Assert.Equal("Go back", Label(4));
    }

    [Fact]
    public void After_new_game_the_bed_reel_is_taken_and_plays_in_the_recorder_until_a_click_pauses_it()
    {
        // New Game from the main menu reaches Scane1. The tutorial is then marked done before the
        // room opens.
        Bag();
        ButMenu menu = Attach<ButMenu>("Canvas");
        Host.Frame();
        menu.StartBut();
        Host.Run(0.6f);
        Assert.Equal("Scane1", Active);
        HeartSound.showTextTutorial = 6;
        Scane15();
        Click("bobina");
        Assert.True(Inventory.bobinaInv);
        Assert.Equal("You pick up an old tape. Looks like it was recorded right here.", Narration);

        Click("BagBut");
        // Slot 1 holds the reel. Selecting it lets the recorder click load the reel, count one
        // tape heard and play the first tape.
        Slot(1);
        Click("bobinaplayer");
        Assert.Equal(1, Inventory.bobinaKol);
        Assert.True(PlayBobina.key2found);
        Assert.True(Playing(Tape1));
        Assert.StartsWith("A week has passed since my arrival.", Narration);
        Host.Run(0.5f);
        // A second reel put in while the first plays takes its place.
        Inventory.bobinaInv = true;
        Inventory.bobinaNum = ++Inventory.InvetoryObjNum;
        Slot(1);
        Click("bobinaplayer");
        Assert.True(Playing("bobinaAnim/bobina2Eng"));
        Assert.False(Playing(Tape1));
        Host.Run(0.5f);
        // A click while a tape plays pauses it rather than changing the tape.
        Click("bobinaplayer");
        Assert.True(PlayBobina.playerPause);
        Assert.False(Playing("bobinaAnim/bobina2Eng"));
    }

    [Fact]
    public void Doll_scare_and_death_stop_the_tape_in_english_french_and_german()
    {
        // All three languages run in one test, so each pass sets the flags it needs itself. That
        // includes clearing dead and dollaud, which the previous pass left set.
        foreach (int lang in new[] { 2, 3, 4 })
        {
            // One tape heard and paused, the painting down: the doll waits on the bed.
            Inventory.lang = lang;
            Inventory.bobinaKol = 1;
            PlayBobina.playerPause = true;
            PlayBobina.playerPlay = false;
            cartinaPush.cartdown = true;
            ShowDoll.dollaud = deadScane2.dead = false;
            Scane15();
            Assert.True(Playing("doll"));
            Click("bobinaplayer");
            Assert.True(Playing(Tape1));
            // Two doll clicks with waits between them bring the scare and then death, and the tape
            // must stop with them.
            Click("doll");
            Host.Run(0.8f);
            Click("doll");
            Host.Run(0.6f);
            Assert.True(deadScane2.dead);
            Assert.True(Playing("flyscr"));
            // The language goes into the message so a failure names the pass.
            Assert.False(Playing(Tape1), "lang " + lang);
        }
    }
}
