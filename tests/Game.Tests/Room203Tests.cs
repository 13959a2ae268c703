using UnityEngine;
using Xunit;

/// <summary>J28: room 203 (Scane19), the bullet box and the woman, with the scripts its scene holds.</summary>
public class Room203Tests : Play
{
    /// <summary>The room as the scene holds it, entered with the revolver (empty) in slot 2: the
    /// box's and the woman's close-ups take clicks only once the script turns them on.</summary>
    static void Room203()
    {
        Inventory.flashlightInv = Inventory.gunInv = true;
        Inventory.flashLightNum = 1;
        Inventory.gunNum = Inventory.InvetoryObjNum = 2;
        Open("Scane19");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<ButMsWoods>("Main Camera");
        Attach<LookHore>("1736");
        Place("box", -6f, -2f);
        Place("love1", -3f, 2f);
        Place("love2", 3f, 2f);
        Place("girl", 6f, -2f);
        Place("close_up_sit", -6f, 2f);
        Place("close_up_sit2", 6f, 2f);
        foreach (string closeUp in new[] { "love1", "love2", "close_up_sit", "close_up_sit2" })
        {
            GameObject.Find(closeUp).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find(closeUp).GetComponent<BoxCollider>().enabled = false;
        }
        Host.Frame();
    }


    [Fact]
    public void Box_loads_the_gun_and_the_womans_page_ends_in_a_faint()
    {
        Room203();
        Assert.Equal("The room smells of perfume. You see a woman sitting on the bed. She doesn't react to you. She is crying.", Narration);
        Click("box");
        Host.Run(0.3f);
        Click("love1");
        Host.Run(0.3f);
        Click("love2");
        Assert.Equal("You load the gun and spin the barrel. You feel more safe now.", Narration);
        Host.Run(1f);
        Assert.True(Inventory.gunActive);

        Click("girl");
        Host.Run(0.5f);
        Click("close_up_sit");
        Assert.True(LookHore.takeListHore);
        Host.Run(0.3f);
        Click("SmallDiaryPrefab(Clone)");
        Host.Run(1.6f);
        Assert.Equal("You're losing your consciousness. You fall down on the floor, waiting for the worst to happen...", Narration);
        Assert.False(GameObject.Find("girl").GetComponent<SpriteRenderer>().enabled);
        Host.Run(11.5f);
        Assert.Equal("You open your eyes and realise that nothing happened. The woman's gone!", Narration);
        Assert.Equal("Go back", Label(4));
    }
}
