/*
 * Drives the control panel with the messages scene scripts send it. Those messages set the
 * narration, show or hide buttons 1 to 8 with their labels and target scenes, and start a long
 * fade before a scene change. The later tests attach real scene scripts to check what the panel
 * shows for the hall and the well.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J2: the control panel, driven by the messages the scene scripts send.</summary>
public class ControlPanelTests : Play
{
    static GameObject Panel()
    {
        // The frame after attaching lets the panel start before any message is sent; the other
        // tests depend on this.
        Attach<ContrlPanel>("ContrlPanel");
        Host.Frame();
        return GameObject.Find("ContrlPanel");
    }

    [Fact]
    public void Narration_buttons_and_their_scenes()
    {
        GameObject panel = Panel();
        Assert.False(Shown(3));
        panel.BroadcastMessage("changeText", "Hello");
        Assert.Equal("Hello", Narration);

        panel.BroadcastMessage("showBut4", new object[] { "Go back", "Scane13" });
        Assert.Equal("Go back", Label(4));
        Assert.True(GameObject.Find("Button4").GetComponent<Image>().enabled);
        // Hiding keeps the label and scene stored: Showbut4 brings back Go back without sending
        // them again.
        panel.BroadcastMessage("Hidebut4");
        Assert.Null(Label(4));
        panel.BroadcastMessage("Showbut4");
        Assert.Equal("Go back", Label(4));

        panel.BroadcastMessage("HideControls");
        Assert.False(panel.GetComponent<Text>().enabled);
        Assert.False(Shown(4));
        panel.BroadcastMessage("ShowControls");
        panel.BroadcastMessage("Showbut4");
        Assert.True(panel.GetComponent<Text>().enabled);

        Press(4);
        Assert.Equal("Scane13", Active);
    }

    [Fact]
    public void Hidden_button_takes_no_click_and_showbut_brings_back_only_buttons_sent()
    {
        GameObject panel = Panel();
        panel.BroadcastMessage("showBut3", new object[] { "Left", "Scane5" });
        panel.BroadcastMessage("showBut8", new object[] { "Forth", "Scane7" });
        // HideWell hides button 3, and a hidden button takes no press, so the active scene does
        // not change.
        panel.BroadcastMessage("HideWell");
        Press(3);
        Assert.Equal("MainScreen", Active);
        panel.BroadcastMessage("HideControls");
        // Showbut34 shows button 3 again, but not button 4, which was never sent, nor button 8.
        panel.BroadcastMessage("Showbut34");
        Assert.Equal("Left", Label(3));
        Assert.False(Shown(4));
        Assert.False(Shown(8));
        // ShowbutAll restores button 8, which was sent, but leaves button 1, never sent, hidden.
        panel.BroadcastMessage("ShowbutAll");
        Assert.Equal("Forth", Label(8));
        Assert.False(Shown(1));
    }

    [Fact]
    public void Long_fade_then_the_scene()
    {
        GameObject panel = Panel();
        Attach<BlackOut>("Fon");
        panel.BroadcastMessage("LevelButLong", "ScaneTrue");
        // After 1 s the fade is still running; the scene changes between 1 s and 3 s, with the Fon
        // image nearly opaque by then.
        Host.Run(1f);
        Assert.Equal("MainScreen", Active);
        Host.Run(2f);
        Assert.Equal("ScaneTrue", Active);
        Assert.True(GameObject.Find("Fon").GetComponent<Image>().color.a > 0.9f);
    }

    [Fact]
    public void Hall_buttons_turn_the_camera()
    {
        Open("Scane12");
        Attach<ContrlPanel>("ContrlPanel");
        Attach<ButHall>("Main Camera");
        Host.Frame();
        Assert.Equal("Look right", Label(4));
        Assert.False(Shown(3));

        Press(4);
        Assert.Equal(1, ButHall.hallText);
        Assert.StartsWith("In the corner of your eye you see a figure", Narration);
        Assert.Equal("Go Upstairs", Label(4));
        Assert.Equal("Look left", Label(3));

        Press(3);
        Assert.Equal("You see a barricaded door. What's happened in here?", Narration);
        Assert.False(ButHall.right);
        Assert.Equal("Scane12", Active);
    }

    [Fact]
    public void Well_bare_hands_drown()
    {
        Open("Scane6");
        Attach<ContrlPanel>("ContrlPanel");
        // The tags are set here because the scene scripts look these objects up by tag.
        Attach<WellScreamer>("ManScreamer").gameObject.tag = "ManScreamer";
        Attach<HandShow>("hand").gameObject.tag = "HandKey";
        // Reach the key is shown by 5.5 s; pressing it with nothing in hand kills the player
        // within 4 s, and the scene stays.
        Host.Run(5.5f);
        Assert.Equal("Reach the key", Label(3));
        Press(3);
        Host.Run(4f);
        Assert.True(deadScane2.dead);
        Assert.True(Playing("ManScreamer"));
        Assert.Equal("Scane6", Active);
        Assert.False(Shown(4));
    }
}
