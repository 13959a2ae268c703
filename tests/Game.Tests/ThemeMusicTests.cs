/*
 * Attaches Theamsound once and loads a run of scenes, checking after each whether Theme plays.
 */
using UnityEngine;
using Xunit;

/// <summary>J10: the theme music, through Theamsound kept across scene loads.</summary>
public class ThemeMusicTests : Play
{
    [Fact]
    public void Theme_plays_in_the_forest_and_stops_in_the_house()
    {
        Attach<Theamsound>("Theme");
        Host.Frame();
        Assert.False(Playing("Theme"));
        // Order matters: MainScreen is silent after Scane12 but plays after ScaneTrue, so the
        // result follows the previous scene.
        foreach (var (scene, playing) in new[] { ("Scane11", true), ("Scane12", false), ("MainScreen", false), ("ScaneTrue", true), ("MainScreen", true), ("Scane20", false), ("Scane1", true) })
        {
            Open(scene);
            Host.Frame();
            Assert.True(playing == Playing("Theme"), scene);
        }
    }
}
