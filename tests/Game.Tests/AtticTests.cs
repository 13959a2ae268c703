using UnityEngine;
using Xunit;

/// <summary>J29: the attic (Scane20), the axe, the hole, the pillars, the portal and the worm, with
/// the scripts its scene holds.</summary>
public class AtticTests : Play
{
    static readonly string[][] icons =
    {
        new[] { "203_icon", "202_icon", "201_icon" }, new[] { "203_icon", "202_icon", "201_icon" }, new[] { "203_icon", "202_icon", "201_icon" },
        new[] { "obed_icon", "janitors_icon", "bath_icon" }, new[] { "obed_icon", "janitors_icon", "bath_icon" }, new[] { "obed_icon", "janitors_icon", "bath_icon" },
    };

    /// <summary>The attic as the scene holds it, entered with the flashlight in slot 1 and the
    /// revolver in slot 2, the bag open: each pillar shows its first icon; the close-up, the
    /// worm's head, the dead worm and the key take clicks only once the scripts turn them on.</summary>
    static void Attic(bool gunLoaded)
    {
        HeartSound.showTextTutorial = 6;
        Inventory.flashlightInv = Inventory.gunInv = true;
        Inventory.gunActive = gunLoaded;
        Inventory.flashLightNum = 1;
        Inventory.gunNum = Inventory.InvetoryObjNum = 2;
        Open("Scane20");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButAttic>("Main Camera");
        Attach<AtticShow>("AtticShow");
        Attach<AtticHole>("AtticHole");
        Attach<AtticStolbs>("AtticStolbs");
        Place("attic1", 7f, 3f);
        Place("attic2", -7f, -3f);
        Place("axe_1", 7f, -3f);
        Place("hole", -7f, 3f);
        Place("hole2", 7f, 0f);
        Place("Head2", 4f, 3f);
        Place("dead_worm1", -4f, 3f);
        Place("demon_key", -4f, -3f);
        for (int n = 0; n < 6; n++)
        {
            Place("icon" + (n + 1), -5f + 2f * n, -1f);
            for (int i = 1; i < 3; i++) GameObject.Find("icon" + (n + 1) + "/" + icons[n][i]).GetComponent<SpriteRenderer>().enabled = false;
        }
        foreach (string hidden in new[] { "manGone", "hole", "hole2", "dead_worm1", "dead_worm2", "demon_key" })
            GameObject.Find(hidden).GetComponent<SpriteRenderer>().enabled = false;
        foreach (string off in new[] { "hole2", "hole3", "Head2", "dead_worm1", "demon_key" })
            GameObject.Find(off).GetComponent<BoxCollider>().enabled = false;
        Host.Frame();
        Host.Click(GameObject.Find("BagBut"));
    }


    /// <summary>The pillars' close-up (lit), each pillar turned to its room (a turn takes 0.2 s),
    /// and the portal opening; a late click is one more on a pillar within the last turn.</summary>
    static void OpenPortal(string late = null)
    {
        Click("attic2");
        Host.Run(0.5f);
        foreach (var (icon, turns) in new[] { ("icon1", 2), ("icon2", 1), ("icon4", 2), ("icon6", 1) })
            for (int i = 0; i < turns; i++)
            {
                Click(icon);
                if (icon == "icon6" && late != null) Click(late);
                Host.Run(0.2f);
            }
        Host.Frame();
    }

    [Fact]
    public void Light_axe_hole_pillars_and_the_worm_shot_for_the_demon_key()
    {
        Attic(true);
        Assert.StartsWith("You climb up.", Narration);
        Slot(1);
        Host.Frame();
        Assert.StartsWith("The flashlight is on.", Narration);
        Click("axe_1");
        Assert.True(Inventory.axeInv);

        Host.Run(1f);
        Click("hole");
        Assert.True(Seen("manGone"));
        Assert.True(Playing("manGone"));
        Host.Run(0.5f);
        Click("hole2");
        Assert.True(AtticHole.gone);
        Host.Run(0.5f);
        Click("hole");
        Assert.False(Seen("manGone"));
        Host.Run(0.5f);
        Click("hole2");
        Host.Run(0.5f);

        OpenPortal();
        Assert.True(AtticStolbs.WormScreamer);
        Assert.True(GameObject.Find("WormAnim").GetComponent<Animation>().isPlaying);
        Host.Run(0.6f);
        Assert.True(Playing("Head2"));
        Click("BagBut");
        Slot(2);
        Click("Head2");
        Assert.True(AtticStolbs.WormDead);
        Assert.True(AtticStolbs.DingDong);
        Assert.Equal("A loud shot. The creature falls down as you shoot it. You notice that something hangs on its neck.", Narration);

        Click("dead_worm1");
        Host.Run(0.4f);
        Click("demon_key");
        Assert.True(Inventory.keyWoods);
        Assert.Equal(4, Inventory.keyWoodsNum);
        Host.Run(10f);
        Assert.False(deadScane2.dead);
    }

    [Fact]
    public void Empty_gun_only_clicks_and_the_worm_unshot_kills()
    {
        Attic(false);
        Slot(1);
        Host.Frame();
        float size = Camera.main.orthographicSize;
        OpenPortal("icon5");
        Host.Run(0.6f);
        Assert.Equal(size, Camera.main.orthographicSize, 3);
        Click("BagBut");
        Slot(2);
        Click("Head2");
        Assert.True(Playing("WormRight"));
        Assert.False(AtticStolbs.WormDead);
        Host.Run(8f);
        Assert.False(deadScane2.dead);
        Host.Run(2.5f);
        Assert.True(deadScane2.dead);
        Assert.False(GameObject.Find("ContrlPanel").GetComponent<UnityEngine.UI.Text>().enabled);
    }
}
