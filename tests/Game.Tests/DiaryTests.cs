/*
 * Tests the diary scene. Selecting bag slot 6 in Scane15 records level 15, closes the bag, plays
 * the Diary sound and switches scenes after 0.4 to 0.5 seconds. There, the page and tape buttons
 * that show depend on the flags set beforehand, pages and tapes play, and ExitBut returns to the
 * recorded room. A second test opens the diary from level 12, where a tape only fades in the
 * ToFarText hint.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J6: the diary scene and its tapes, through Inventory's diary icon, Diary, ButDiary and BobinaDiary.</summary>
public class DiaryTests : Play
{
    /// <summary>
    /// If no object has that name, GameObject.Find returns null and the call throws.
    /// </summary>
    static Image Img(string objectName) { return GameObject.Find(objectName).GetComponent<Image>(); }

    /// <summary>The Diary scene as it opens: page and tape buttons hidden until the scripts show them.</summary>
    static (ButDiary, BobinaDiary) DiaryScene()
    {
        // All seven buttons start hidden, so the asserts see only what the scripts turn on.
        foreach (string but in new[] { "Diary1But", "Diary2But", "Diary3But", "Bobina1But", "Bobina2But", "Bobina3But", "Bobina4But" })
            Img(but).enabled = false;
        ButDiary pages = Attach<ButDiary>("DiaryControl");
        // ButDiary's page prefab field is filled before its first frame runs.
        pages.DiaryObjPref = new GameObject("PagePrefab");
        BobinaDiary tapes = Attach<BobinaDiary>("BobinaControl");
        Host.Frame();
        return (pages, tapes);
    }

    [Fact]
    public void Diary_from_the_recorder_room_pages_tape_and_back()
    {
        Open("Scane15");
        Bag();
        Attach<Diary>("Diary");
        Host.Frame();
        Inventory.diaryinv = true;
        Inventory.showInventory = true;
        ButDiary.diary1 = true;
        ButDiary.diary3 = true;
        // With pages 1 and 3 found and two tapes heard, the scene shows Diary1But and Diary3Button
        // but not Diary2But. It shows Bobina2But but not Bobina3But.
        Inventory.bobinaKol = 2;

        Slot(6);
        Assert.False(Inventory.showInventory);
        Assert.Equal(15, Inventory.levelnumber);
        Host.Frame();
        Assert.True(Playing("Diary"));
        // The scene has not changed at 0.4 seconds and has changed at 0.5.
        Host.Run(0.4f);
        Assert.Equal("Scane15", Active);
        Host.Run(0.1f);
        Assert.Equal("Diary", Active);

        var (pages, tapes) = DiaryScene();
        Assert.True(ButDiary.openDiary);
        Assert.Equal(new[] { true, false, true }, new[] { "Diary1But", "Diary2But", "Diary3But" }.Select(b => Img(b).enabled));
        Assert.True(Img("Bobina2But").enabled && !Img("Bobina3But").enabled);

        // The first call opens page 1's text. Only a second call shows Bobina1But.
        pages.Diary1Met();
        Assert.StartsWith("October 3rd, 1955", GameObject.Find("diaryText").GetComponent<Text>().text);
        Assert.False(Img("Bobina1But").enabled);
        pages.Diary1Met();
        Assert.True(Img("Bobina1But").enabled);

        tapes.Bobina1Met();
        Assert.True(Playing("bobinaAnim/bobina1Eng"));

        // ExitBut plays diary_back, returns to Scane15 within half a second and clears openDiary.
        pages.ExitBut();
        Assert.True(Playing("diary_back"));
        Host.Run(0.5f);
        Assert.Equal("Scane15", Active);
        Assert.False(ButDiary.openDiary);
    }

    [Fact]
    public void Tape_away_from_the_recorder_only_flashes_the_hint()
    {
        // Level 12 is not the room where the tape plays (15 above). The hint's alpha rises past
        // 0.3 within 0.4 seconds, and no tape animation starts.
        Inventory.levelnumber = 12;
        Inventory.bobinaKol = 2;
        Open("Diary");
        var (_, tapes) = DiaryScene();
        Text far = GameObject.Find("ToFarText").GetComponent<Text>();
        far.color = new Color(1f, 1f, 1f, 0f);
        tapes.Bobina1Met();
        Host.Run(0.4f);
        Assert.True(far.color.a > 0.3f);
        Assert.False(Playing("bobinaAnim/bobina1Eng"));
    }
}
