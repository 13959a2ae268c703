/*
 * Checks the study and the ending. Scane21 builds the study by hand: it opens the scene, fills the
 * bag, attaches the scripts and hides Mr Woods, his effect sprites and two texts. Two facts then
 * run time past his 60 to 60.4 second appearance, one shooting him with the gun in slot 2 and one
 * clicking him unarmed. A third fact opens Scane22 and drives TheEnd through narration, two diary
 * pages and the credits to ScaneTrue. Unlike the constructor-hooked fixtures, scripts are attached
 * right after Open, so each fact sets inventory flags before calling it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>J30: the study, Scane21, and the end, Scane22, with the scripts their scenes hold.</summary>
public class StudyTests : Play
{
    static void Scane21()
    {
        // Open comes first so that the Attach and Find calls below find the study's objects.
        Open("Scane21");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<MenuButSc>("MenuBut");
        Attach<ButWoods>("Main Camera");
        Attach<Woods>("Woods");
        // Mr Woods stands hidden, his collider off, until Woods shows him.
        GameObject figure = Place("wood2", 0f, -1f);
        figure.GetComponent<SpriteRenderer>().enabled = false;
        figure.GetComponent<BoxCollider>().enabled = false;
        // These sprites and texts start disabled so the facts can watch Woods's script turn on the
        // ones each ending needs.
        foreach (string hidden in new[] { "wood1", "noise", "woods_shot" })
            GameObject.Find(hidden).GetComponent<SpriteRenderer>().enabled = false;
        foreach (string hidden in new[] { "Text1", "Text3" })
            GameObject.Find(hidden).GetComponent<Text>().enabled = false;
        Host.Frame();
    }

    /// <summary>
    /// Find yields null for a missing name, so GetComponent here would throw instead of returning
    /// null.
    /// </summary>
    static Text Text(string name) { return GameObject.Find(name).GetComponent<Text>(); }

    [Fact]
    public void A_minute_in_the_loaded_gun_shoots_Woods_and_the_ending_follows()
    {
        // Flashlight in slot 1, a loaded active gun in slot 2, and an item count of 2 are set
        // before Scane21 builds the scene.
        Inventory.flashlightInv = true; Inventory.flashLightNum = 1;
        Inventory.gunInv = true; Inventory.gunActive = true; Inventory.gunNum = 2;
        Inventory.InvetoryObjNum = 2;
        HeartSound.showTextTutorial = 6;
        Scane21();
        Assert.StartsWith("You enter the cabinet.", Narration);
        // Woods appears between 60 and 60.4 seconds: no button 3 at 60 s, then "Give hand" and
        // "Run" with his sprite shown.
        Host.Run(60f);
        Assert.Null(Label(3));
        Host.Run(0.4f);
        Assert.Equal(new[] { "Give hand", "Run" }, new[] { Label(3), Label(4) });
        Assert.True(GameObject.Find("wood2").GetComponent<SpriteRenderer>().enabled);

        // Opening the bag and choosing slot 2 readies the gun before Woods is clicked.
        Host.Click(GameObject.Find("BagBut"));
        Slot(2);
        Host.Click(GameObject.Find("wood2"));
        Assert.True(Playing("wood2"));
        Assert.True(Playing("woods_death"));
        Assert.Equal("deathAnim", GameObject.Find("DeathAnim").GetComponent<Animation>().playing);
        Assert.False(GameObject.Find("ContrlPanel").GetComponent<Text>().enabled);
        Assert.Null(Label(3));
        // Text1 appears by 3.3 s after the shot, holds its last line by 83.3 s, and Scane22 takes
        // over by 92.8 s.
        Host.Run(3.3f);
        Assert.True(Text("Text1").enabled);
        Assert.Equal("You shoot Mr.Woods as he utters a demonic cry. You feel the floor shaking.", Text("Text1").text);
        Host.Run(80f);
        Assert.Equal("You can't believe it's finally over.", Text("Text1").text);
        Assert.Equal("Scane21", Active);
        Host.Run(9.5f);
        Assert.Equal("Scane22", Active);
        Assert.False(deadScane2.dead);
    }

    [Fact]
    public void Unarmed_Woods_shoots_the_player()
    {
        // No gun is set here, so the click at 60.4 seconds gets Woods's shot instead of the
        // player's.
        Scane21();
        Host.Run(60.4f);
        Host.Click(GameObject.Find("wood2"));
        Assert.True(Playing("DeathAnim"));
        Assert.True(Playing("woods_shot"));
        Assert.True(GameObject.Find("woods_shot").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("You stare at Mr.Woods surprisingly. Blood drains from your chest. Your eyes close.", Narration);
        Assert.Null(Label(3));
        // The axe text shows by 24.4 s after the click, and the dead flag turns on between 24.4
        // and 24.7 s while Scane21 stays active.
        Host.Run(24.4f);
        Assert.StartsWith("The sound of an axe blade", Text("Text3").text);
        Assert.False(deadScane2.dead);
        Host.Run(0.3f);
        Assert.True(deadScane2.dead);
        Assert.Equal("Scane21", Active);
    }

    [Fact]
    public void The_end_narration_the_last_page_the_credits_then_ScaneTrue()
    {
        Open("Scane22");
        Bag();
        Attach<ContrlPanel>("ContrlPanel");
        Attach<TheEnd>("car");
        Host.Frame();
        // The first narration is in place by 3.3 s, and the diary page prefab has appeared by 23.3
        // s.
        Host.Run(3.3f);
        Assert.Equal("You're awake. You realise that the nightmare is over. The car gently carries you away from the woods.", Text("Text1").text);
        Host.Run(20f);
        GameObject page = GameObject.Find("EndDiaryPrefab(Clone)");
        Assert.NotNull(page);
        Assert.StartsWith("October 9th, 1966", Text("diaryText").text);
        Assert.True(Playing("car"));

        // The first click turns to the second page and starts 11last; the second removes the page
        // and swaps to 22last with endAnim1 shown.
        Host.Click(page);
        Assert.True(Playing("11last"));
        Assert.StartsWith("I mechanically impaled her body", Text("diaryText").text);
        Assert.True(GameObject.Find("podpis").GetComponent<Image>().enabled);
        Host.Click(page);
        Assert.Null(GameObject.Find("EndDiaryPrefab(Clone)"));
        Assert.False(Playing("11last"));
        Assert.True(Playing("22last"));
        Assert.True(GameObject.Find("endAnim1").GetComponent<SpriteRenderer>().enabled);

        Host.Run(3.1f);
        Assert.Equal("a game by team support", Text("Text1").text);
        Assert.False(TheEnd.GameEnd);
        // GameEnd stays false 3.1 s after the page closes, and by 78.4 s it is true with ScaneTrue
        // active.
        Host.Run(75.3f);
        Assert.True(TheEnd.GameEnd);
        Assert.Equal("ScaneTrue", Active);
    }
}
