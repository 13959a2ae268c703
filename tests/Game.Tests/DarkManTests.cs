/*
 * Tests the dark man in Scane7 with the scene's scripts. The noose's slot follows the items held
 * before it, and what the player holds when clicking the man decides the outcome. The crucifix
 * chosen from the bag banishes him; bare hands start the screamer, which kills after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J14: Scane7, the dark man and the noose, with the scripts its scene holds.</summary>
public class DarkManTests : Play
{
    static void Scane7()
    {
        Open("Scane7");
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButMan>("Main Camera");
        // The tags are set here because the scene scripts look these objects up by tag.
        GameObject.Find("anchorMan").tag = "ManDark";
        Attach<ManScreamer>("ManScreamer");
        Attach<WhiteIn>("White");
        Attach<WhiteOut>("White");
        GameObject.Find("crest").tag = "Crest";
        GameObject.Find("smoke").tag = "ManGonaAnim";
        Place("ManColider", 3f, -1f).AddComponent<crestcoliderman>();
        Place("hang", -3.81f, 1.27f).tag = "Hang";
        Attach<HangHit>("hang");
        Host.Frame();
    }

    [Fact]
    public void Noose_taken_then_the_crucifix_banishes_the_man()
    {
        Bag();
        crestHit.crestInventory = true;
        HookHit.hookInventory = true;
        HookHit.hookNum = 2;
        Inventory.showInventory = true;
        Scane7();
        Assert.Equal(new[] { "Hail the man", "Back to glade" }, new[] { Label(3), Label(4) });
        Assert.True(Playing("piano_drop"));

        Host.Click(GameObject.Find("hang"));
        Assert.True(HangHit.hangInventory);
        // With the crucifix and the hook (hookNum 2) held, the noose takes slot 3.
        Assert.Equal(3, HangHit.hangNum);
        Assert.StartsWith("You grab the rope and it slips into your hands easily.", Narration);

        Slot(1);
        Host.Click(GameObject.Find("ManColider"));
        Assert.True(crestcoliderman.mangone);
        Assert.StartsWith("You take out the crucifix and at that very moment the dark man starts to tremble.", Narration);
        // By 1.4 s the man is removed and the smoke plays; Go Forth then leads to Scane8.
        Host.Run(1.4f);
        Assert.Null(GameObject.Find("man"));
        Assert.True(Playing("smoke"));
        Assert.True(Inventory.showInventory);
        Assert.Equal("Go Forth", Label(3));
        Press(3);
        Assert.Equal("Scane8", Active);
    }

    [Fact]
    public void Bare_hands_bring_the_screamer_and_the_noose_takes_slot_two()
    {
        crestHit.crestInventory = true;
        Scane7();
        Host.Click(GameObject.Find("hang"));
        // With no hook held, the noose takes slot 2.
        Assert.Equal(2, HangHit.hangNum);

        // No bag slot is chosen, so the click starts the screamer; the kill lands between 6.9 s
        // and 7.1 s after it.
        Host.Click(GameObject.Find("ManColider"));
        Assert.False(crestcoliderman.mangone);
        Assert.False(Shown(3));
        Assert.False(GameObject.Find("MenuBut").GetComponent<Button>().enabled);
        Assert.True(GameObject.Find("man").GetComponent<Animation>().isPlaying);
        Host.Run(6.9f);
        Assert.False(deadScane2.dead);
        Host.Run(0.2f);
        Assert.True(deadScane2.dead);
        Assert.True(Playing("man_screamer2"));
        Assert.False(Shown(4));
    }
}
