/*
 * Drives the main menu's ButMenu on a freshly reset game. Each test builds the menu with
 * MainScreen, calls its button handlers directly, and then checks the labels, the stored language,
 * the sounds played, the quit flag, the opened link and the scene that becomes active. Every test
 * starts from the state Play resets: English, which is language 2, and no save file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>J1: the main menu, through ButMenu as MainScreen holds it.</summary>
public class MainMenuTests : Play
{
    ButMenu menu;

    /// <summary>
    /// Bag comes first so the Inventory the menu works with already exists. One frame then runs
    /// before anything the menu shows is read.
    /// </summary>
    void MainScreen()
    {
        Bag();
        menu = Attach<ButMenu>("Canvas");
        Host.Frame();
    }

    [Fact]
    public void Menu_labels_language_new_game_and_exit()
    {
        MainScreen();
        Assert.Equal(new[] { "Continue", "Language", "Exit", "New Game" },
            new[] { "ContinText", "SettingsText", "ExitText", "NewGameText" }.Select(n => GameObject.Find(n).GetComponent<Text>().text));
        // Continue is greyed, with a red channel of 0.8, because a fresh game has no save.
        // SaveLoadTests sees 1 here once a save exists.
        Assert.Equal(0.8f, GameObject.Find("ContinText").GetComponent<Text>().color.r);

        // From English (2), one press steps the language to 3. The value is stored both in the
        // prefs file under the persistent data path and in PlayerPrefs, and the labels switch at
        // once.
        menu.SettBut();
        Assert.Equal(3, Inventory.lang);
        Assert.Contains("lang\t3", File.ReadAllLines(Path.Combine(PrefsDir, "PlayerPrefs.txt")));
        Assert.Equal(3, PlayerPrefs.GetInt("lang"));
        Assert.Equal("Continuer", GameObject.Find("ContinText").GetComponent<Text>().text);

        // keyinv is set first to show that New Game clears progress. The scene change is delayed:
        // MainScreen is still active at 0.4 s and build index 1 is active by 0.6 s.
        Inventory.keyinv = true;
        menu.StartBut();
        Assert.False(Inventory.keyinv);
        Host.Run(0.4f);
        Assert.Equal("MainScreen", Active);
        Host.Run(0.2f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Continue_without_a_save_only_plays_the_refusal()
    {
        MainScreen();
        menu.ContBut();
        Host.Run(1f);
        Assert.True(Playing("No"));
        Assert.False(Playing("NewGameBut"));
        Assert.Equal("MainScreen", Active);
    }

    [Fact]
    public void Language_wraps_from_four_to_one()
    {
        MainScreen();
        // From 4 the next press wraps to 1, which switches the labels and the social icon
        // together.
        Inventory.lang = 4;
        menu.SettBut();
        Assert.Equal(1, Inventory.lang);
        Assert.Equal("Новая игра", GameObject.Find("NewGameText").GetComponent<Text>().text);
        Assert.Equal("vk_icon", GameObject.Find("YouTube").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Exit_quits_and_the_social_link_follows_the_language()
    {
        MainScreen();
        // The social button opens one link for language 1 and another for language 3.
        menu.WxitBut();
        Assert.True(Host.Quitting);
        Inventory.lang = 1;
        menu.YouTube();
        Assert.Equal("https://vk.com/priroza", Host.OpenedURL);
        Inventory.lang = 3;
        menu.YouTube();
        Assert.Equal("http://www.youtube.com/results?search_query=The+Darkest+Woods", Host.OpenedURL);
    }
}
