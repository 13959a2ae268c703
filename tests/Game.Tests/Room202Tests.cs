/*
 * Plays room 202, Scane17. Room202 attaches the room's scripts and puts each sprite and letter key
 * where a click reaches it alone. It also hides the close-ups, and the spots that take clicks only
 * once a script turns them on. TakeFlashlight goes under the bed, takes the flashlight and comes
 * back out; Type clicks letter keys in order. The tests cover the blackout, the screamer that
 * kills while the flashlight stays on, the picture and typewriter close-ups, and how a code typed
 * first keeps the lights on.
 */
using UnityEngine;
using Xunit;

/// <summary>J26: room 202 (Scane17), the flashlight under the bed, the typewriter, the picture and
/// the blackout, with the scripts its scene holds.</summary>
public class Room202Tests : Play
{
    /// <summary>
    /// Each typewriter letter is an object named by that letter, carrying the script of the same
    /// name.
    /// </summary>
    static void Key<T>(string letter, float x, float y) where T : MonoBehaviour, new()
    {
        Place(letter, x, y).AddComponent<T>();
    }

    /// <summary>The room as the scene holds it: only the lit room (202_1) shows; the close-ups, the
    /// bed view and the flashlight take clicks only once the scripts turn them on. Each room
    /// sprite's collider is a spot: 202_1 the picture, 202_2 the bed, 202_3 the typewriter.</summary>
    static void Room202()
    {
        HeartSound.showTextTutorial = 6;
        Open("Scane17");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButPicture>("Main Camera");
        Place("202_1", -6f, 2f);
        Place("202_2", 6f, 0f);
        Place("202_3", -2f, 2f);
        Place("flashlight", 6f, 2.5f);
        Place("migaet_bed2", 2f, 2f).AddComponent<UnderBed>();
        Place("mashinka", -6f, -1.5f).AddComponent<LookMashinka>();
        // The letters the codes need form a row at y = -4. Q carries TypeWriter rather than a
        // script of its own, and a Q typed before HANDSOME keeps the code from counting.
        Key<H>("H", -7.5f, -4f); Key<A>("A", -6f, -4f); Key<N>("N", -4.5f, -4f); Key<D>("D", -3f, -4f);
        Key<S>("S", -1.5f, -4f); Key<O>("O", 1.5f, -4f); Key<M>("M", 3f, -4f); Key<E>("E", 4.5f, -4f);
        Key<K>("K", 6f, -4f); Key<I>("I", 7.5f, -4f); Key<TypeWriter>("Q", 7.5f, -2.5f);
        Place("wall1", 3f, -1.5f).AddComponent<LookPicture>();
        Attach<DarkScreamer>("dark_screamer");
        // Only 202_1 shows at the start; the other sprites show when the scripts switch views.
        foreach (string sprite in new[] { "202_2", "202_3", "202_4", "202_5", "202_6", "mashinka", "wall2", "wall11" })
            GameObject.Find(sprite).GetComponent<SpriteRenderer>().enabled = false;
        // These spots take no clicks until the script for their view turns them on.
        foreach (string spot in new[] { "flashlight", "migaet_bed2", "mashinka", "wall1" })
            GameObject.Find(spot).GetComponent<BoxCollider>().enabled = false;
        Host.Frame();
    }


    static void Type(string letters)
    {
        // One frame runs after the last letter before the code is checked.
        foreach (char letter in letters) Click(letter.ToString());
        Host.Frame();
    }

    /// <summary>Under the bed, the flashlight taken, and back out once its fade lets the bed take clicks.</summary>
    static void TakeFlashlight()
    {
        // The waits let each fade end, since the flashlight and then the bed take their clicks
        // only after it.
        Click("202_2");
        Host.Run(0.5f);
        Click("flashlight");
        Host.Run(1f);
        Click("migaet_bed2");
    }

    [Fact]
    public void Flashlight_taken_lights_go_out_and_the_screamer_kills_in_its_light()
    {
        Room202();
        Assert.StartsWith("A spacy room.", Narration);
        Assert.Equal("Go back", Label(4));

        // After the flashlight is taken, the blackout comes between 1.8 and 2.1 s: electro_202
        // starts and the narration changes.
        TakeFlashlight();
        Assert.True(Inventory.flashlightInv);
        Assert.True(Seen("202_3"));
        Host.Run(1.8f);
        Assert.False(Playing("electro_202"));
        Host.Run(0.3f);
        Assert.True(Playing("electro_202"));
        Assert.True(Seen("202_3"));
        Assert.Equal("Oh my. The lights went out. Is it because of the thunderstorm?", Narration);

        // Slot 1 holds the flashlight. Selecting it switches the light on and shows the dark view
        // 202_4.
        Click("BagBut");
        Slot(1);
        Host.Frame();
        Assert.True(Inventory.flashLightOn);
        Assert.True(Seen("202_4"));
        // With the light on, death comes between 4.8 and 5.1 s later, along with the screamer
        // sound and its animator.
        Host.Run(4.8f);
        Assert.False(deadScane2.dead);
        Host.Run(0.3f);
        Assert.True(deadScane2.dead);
        Assert.True(Playing("dark_screamer"));
        Assert.True(GameObject.Find("Screamer2").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void Picture_close_up_typewriter_codes_and_a_code_first_keeps_the_lights_on()
    {
        Room202();
        // The picture close-up hides button 4 until a click on wall1 leaves it.
        Click("202_1");
        Assert.True(Seen("wall11"));
        Assert.Null(Label(4));
        Host.Run(0.5f);
        Click("wall1");
        Assert.False(Seen("wall11"));
        Assert.True(Seen("202_1"));
        Assert.Equal("Go back", Label(4));

        Host.Run(0.5f);
        Click("202_3");
        Assert.True(Seen("mashinka"));
        Host.Run(0.5f);
        // A Q before HANDSOME keeps the code from counting. After leaving and reopening the
        // typewriter, HANDSOME alone counts and plays SpasiboEng.
        Type("QHANDSOME");
        Assert.False(LookMashinka.keyHandsome);
        Click("mashinka");
        Host.Run(0.5f);
        Click("202_3");
        Host.Run(0.5f);
        Type("HANDSOME");
        Assert.True(LookMashinka.keyHandsome);
        Assert.True(Playing("SpasiboEng"));
        // KONAMI sets its own flag and clears keyHandsome, so only the last code typed holds.
        Type("KONAMI");
        Assert.True(LookMashinka.keyKonami);
        Assert.False(LookMashinka.keyHandsome);
        Click("mashinka");
        Assert.True(Seen("202_6"));

        Host.Run(0.5f);
        // With a code typed first, the flashlight brings no blackout: 3.5 s later electro_202 is
        // silent and 202_3 stays hidden.
        TakeFlashlight();
        Assert.True(Inventory.flashlightInv);
        Host.Run(3.5f);
        Assert.False(Playing("electro_202"));
        Assert.False(Seen("202_3"));
    }

    [Fact]
    public void Screamer_is_called_off_by_the_light_switched_off_or_a_code_typed()
    {
        Room202();
        TakeFlashlight();
        // After 3.1 s the blackout has passed. The light is then on for 2 s and switched off,
        // which calls off the death even after 4 s more.
        Host.Run(3.1f);
        Click("BagBut");
        Slot(1);
        Host.Run(2f);
        Slot(1);
        Host.Frame();
        Assert.True(Seen("202_3"));
        Assert.False(Seen("202_4"));
        Host.Run(4f);
        Assert.False(deadScane2.dead);

        // Slot 1 turns the light back on. KONAMI typed after the blackout then also calls off the
        // screamer, even with the light on for 6 s.
        Slot(1);
        Host.Run(1f);
        Click("202_3");
        Host.Run(0.5f);
        Type("KONAMI");
        Click("mashinka");
        Assert.True(Seen("202_6"));
        Host.Run(0.5f);
        Click("BagBut");
        Slot(1);
        Slot(1);
        Host.Run(6f);
        Assert.False(deadScane2.dead);
        Assert.True(Inventory.flashLightOn);
    }
}
