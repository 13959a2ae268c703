/*
 * Tests the inventory bar in the shed, Scane2. The bag opens only once the tutorial reaches 6. A
 * slot clicked twice is picked and then dropped. Selecting the noose and the hook combines them,
 * and selecting the flashlight's slot turns it on. The comb takes the hook and the noose, and on a
 * first run the language follows LANG.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>J5: the inventory bar, through Inventory, ItemDatabase, MenuButSc's bag button and CombScript.</summary>
public class InventoryTests : Play
{
    static void Shed()
    {
        Open("Scane2");
        Bag();
        Attach<MenuButSc>("MenuBut");
        Host.Frame();
    }

    [Fact]
    public void Bag_button_slots_combination_and_flashlight()
    {
        Shed();
        // While showTextTutorial is below 6, the bag button does not open the bar.
        Host.Click(GameObject.Find("BagBut"));
        Assert.False(Inventory.showInventory);
        HeartSound.showTextTutorial = 6;
        Host.Click(GameObject.Find("BagBut"));
        Assert.True(Inventory.showInventory);

        Inventory.dollInventory = true;
        // One click on slot 1 sets buttonInv1 and InvetoryObjPick to 1. A second click clears
        // both.
        Slot(1);
        Assert.True(Inventory.buttonInv1);
        Assert.Equal(1, Inventory.InvetoryObjPick);
        Slot(1);
        Assert.False(Inventory.buttonInv1);
        Assert.Equal(0, Inventory.InvetoryObjPick);

        // The doll went into the pram; the crest holds slot 1, the noose slot 2, the hook slot 3.
        Inventory.dollInventory = false;
        crestHit.crestInventory = true;
        HangHit.hangInventory = true;
        HangHit.hangNum = 2;
        HookHit.hookInventory = true;
        HookHit.hookNum = 3;
        // Selecting slots 2 and 3 with the noose and the hook combines them within a frame:
        // combinv is set, and both items and both slot buttons are cleared.
        Slot(2);
        Slot(3);
        Host.Frame();
        Assert.True(Inventory.combinv);
        Assert.False(HangHit.hangInventory || HookHit.hookInventory);
        Assert.False(Inventory.buttonInv2 || Inventory.buttonInv3);

        Inventory.flashlightInv = true;
        // Slot 3, freed by the combine, now holds the flashlight. One click turns it on with
        // FlashSoundOn.
        Inventory.flashLightNum = 3;
        Slot(3);
        Assert.True(Inventory.flashLightOn);
        Assert.True(Playing("FlashSoundOn"));
    }

    [Fact]
    public void Hook_on_the_comb_gives_the_rope_with_hook()
    {
        Shed();
        Place("comb", 5f, -3f).AddComponent<CombScript>();
        GameObject.Find("CombColider").tag = "CombColider";
        Host.Frame();
        // With neither part held, a click on the comb changes nothing.
        Host.Click(GameObject.Find("comb"));
        Assert.False(Inventory.combinv);

        HangHit.hangInventory = true;
        HookHit.hookInventory = true;
        Host.Click(GameObject.Find("comb"));
        Assert.True(Inventory.combinv);
        Assert.False(HookHit.hookInventory);
        Assert.True(Playing("comb"));
        // The hook is taken at once and the noose only after 0.3 seconds. The tagged collider is
        // gone 1.3 seconds after the click.
        Host.Run(0.3f);
        Assert.False(HangHit.hangInventory);
        Host.Run(1f);
        Assert.Null(GameObject.FindWithTag("CombColider"));
    }

    [Fact]
    public void First_run_language_follows_the_system()
    {
        // Each case resets the host, sets LANG, makes the bag and runs a frame. de_DE.UTF-8 gives
        // lang 4 and nl_NL.UTF-8 gives 2.
        foreach (var (system, lang) in new[] { ("de_DE.UTF-8", 4), ("nl_NL.UTF-8", 2) })
        {
            Host.Reset();
            Environment.SetEnvironmentVariable("LANG", system);
            Bag();
            Host.Frame();
            Assert.Equal(lang, Inventory.lang);
        }
    }
}
