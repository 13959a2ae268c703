// The start: plays the host's part, as Unity does when it opens a scene (which script sits on
// which object), presses New Game and prints what the player is shown.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Runs on each load of Scane1 and attaches its scripts; the doll is placed before DollHit
        // is added because adding a script runs its Awake at once.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "Scane1")
            {
                GameObject.Find("Heart").AddComponent<HeartSound>();
                GameObject.Find("MenuBut").AddComponent<MenuButSc>();
                GameObject.Find("ContrlPanel").AddComponent<ContrlPanel>();
                GameObject.Find("Fon").AddComponent<BlackOut>();
                GameObject doll = GameObject.Find("Doll");
                doll.transform.position = new Vector3(4.25f, -1.59f, 0f);
                doll.AddComponent<DollHit>();
            }
        };

        // MainScreen, as its scene holds it.
        new GameObject("ItemDatabase") { tag = "Item Database" }.AddComponent<ItemDatabase>();
        // Inventory gets four empty objects as its prefabs, and DontDestroyOnLoad below keeps them
        // through the scene loads that the clicks start.
        Inventory inventory = GameObject.Find("Inventory").AddComponent<Inventory>();
        inventory.HelpObjPref = new GameObject("HelpPrefab");
        inventory.DiaryObjPref = new GameObject("DiaryPrefab");
        inventory.smallDiaryObjPref = new GameObject("SmallDiaryPrefab");
        inventory.endDiaryObjPref = new GameObject("EndDiaryPrefab");
        foreach (GameObject prefab in new[] { inventory.HelpObjPref, inventory.DiaryObjPref, inventory.smallDiaryObjPref, inventory.endDiaryObjPref })
        {
            UnityEngine.Object.DontDestroyOnLoad(prefab);
        }
        ButMenu menu = GameObject.Find("Canvas").AddComponent<ButMenu>();
        GameObject.Find("Fon").AddComponent<BlackOut>();
        GameObject.Find("ContrlPanel").AddComponent<ContrlPanel>();
        GameObject.Find("MenuBut").AddComponent<MenuButSc>();
        GameObject.Find("UnityAds").AddComponent<UnityAdsInitializer>();
        GameObject.Find("Theme").AddComponent<Theamsound>();
        // The New Game button is wired by hand, in place of the binding the scene would hold.
        GameObject.Find("NewGameBut").GetComponent<Button>().onClick.AddListener(menu.StartBut);
        // One frame runs the Start of every script added above, so the labels are read only after
        // those Starts.
        Host.Frame();
        Show("New Game: " + GameObject.Find("NewGameText").GetComponent<Text>().text + ", " + GameObject.Find("ContinText").GetComponent<Text>().text);

        // A Button takes the click through onClick, and then one more frame runs.
        Host.Click(GameObject.Find("NewGameBut"));
        // Game time advances in 0.02 s frames, so this is 50 frames for waits and coroutines to
        // move on.
        Host.Run(1f);
        Show("");
        Host.Run(5f);
        Show("");
        Host.Click(GameObject.Find("BagBut"));
        Show("");
    }

    /// <summary>
    /// Prints the active scene, the narration while ContrlPanel's Text is enabled and not empty,
    /// and each of Button1 to Button9 whose Button is enabled, which is the flag ContrlPanel's
    /// butEnable sets for shown buttons.
    /// </summary>
    static void Show(string extra)
    {
        Console.WriteLine("[" + SceneManager.GetActiveScene().name + "] " + extra);
        Text narration = GameObject.Find("ContrlPanel").GetComponent<Text>();
        if (narration.enabled && narration.text != "")
        {
            Console.WriteLine("  " + narration.text);
        }
        for (int n = 1; n <= 9; n++)
        {
            GameObject button = GameObject.Find("Button" + n);
            if (button.GetComponent<Button>().enabled)
            {
                Console.WriteLine("  [" + n + "] " + button.GetComponent<Text>().text);
            }
        }
    }
}
