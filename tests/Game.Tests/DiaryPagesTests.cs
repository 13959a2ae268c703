/*
 * Tests the diary pages. One test finds the hall's page by clicking a ListColid object. The other
 * opens the last page by sending showDiary5 to the Inventory object and then steps through its two
 * clicks. Each test builds the room and its scripts, then checks the diary text, the story flags
 * and the control panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J7: the diary pages as they are found, through ListColid and Inventory's showDiary pages.</summary>
public class DiaryPagesTests : Play
{
    /// <summary>
    /// Finds diaryText again on each read and returns its current text.
    /// </summary>
    static string DiaryText { get { return GameObject.Find("diaryText").GetComponent<Text>().text; } }

    [Fact]
    public void Page_in_the_hall_opens_and_closes()
    {
        Open("Scane12");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<ButHall>("Main Camera");
        Place("list", 5f, -3f).AddComponent<ListColid>();
        Host.Frame();
        // The bag is opened first so the test can see the page click close it.
        Inventory.showInventory = true;

        Host.Click(GameObject.Find("list"));
        Assert.True(Inventory.diaryinv && ButDiary.diary1);
        Assert.False(Inventory.showInventory);
        Assert.StartsWith("October 3rd, 1955", DiaryText);
        Assert.False(Shown(4));
        Assert.False(GameObject.Find("ContrlPanel").GetComponent<Text>().enabled);

        // Closing the page sets ListColid.listText to 2 and brings back the controls and the
        // hall's Look right button.
        Host.Click(GameObject.Find("DiaryPrefab(Clone)"));
        Assert.Null(GameObject.Find("DiaryPrefab(Clone)"));
        Assert.Equal(2, ListColid.listText);
        Assert.True(GameObject.Find("ContrlPanel").GetComponent<Text>().enabled);
        Assert.Equal("Look right", Label(4));
    }

    [Fact]
    public void Last_page_needs_two_clicks()
    {
        Open("Scane22");
        Bag();
        Host.Frame();
        // The signature starts hidden so the first click can be seen turning it on.
        GameObject.Find("podpis").GetComponent<Image>().enabled = false;
        GameObject.Find("Inventory").BroadcastMessage("showDiary5");
        Assert.StartsWith("October 9th, 1966", DiaryText);

        // The first click shows podpis, turns to the second text and plays 11last, but the page
        // stays open. Only the second click removes it.
        Host.Click(GameObject.Find("EndDiaryPrefab(Clone)"));
        Assert.True(GameObject.Find("podpis").GetComponent<Image>().enabled);
        Assert.StartsWith("I mechanically impaled her", DiaryText);
        Assert.True(Playing("11last"));
        Assert.NotNull(GameObject.Find("EndDiaryPrefab(Clone)"));

        Host.Click(GameObject.Find("EndDiaryPrefab(Clone)"));
        Assert.Null(GameObject.Find("EndDiaryPrefab(Clone)"));
    }
}
