using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The game keeps its progress in static fields, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for a test, as Unity does when it opens a scene: each test starts from a
/// fresh game (empty scene, no settings file, the game's static fields at their start values,
/// English) and attaches the scene's scripts itself.
/// </summary>
public abstract class Play : IDisposable
{
    protected static readonly string PrefsDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    protected Play()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", PrefsDir);
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        if (Directory.Exists(PrefsDir)) Directory.Delete(PrefsDir, true);
        Directory.CreateDirectory(PrefsDir);
        Host.Reset();
        Restart();
        Inventory.lang = 2;
    }

    public void Dispose() { Host.Reset(); }

    // The start values of the game's static fields, read before any test changed them.
    static readonly List<(FieldInfo field, object value)> startValues = typeof(Inventory).Assembly.GetTypes()
        .Where(type => !type.ContainsGenericParameters)
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null))).ToList();

    /// <summary>Puts every static field of the game's classes back to its start value, as a new process has it.</summary>
    protected static void Restart()
    {
        foreach (var (field, value) in startValues) field.SetValue(null, value);
    }

    /// <summary>Loads a scene as the game does (at the end of a frame); the caller then attaches its scripts.</summary>
    protected static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Frame();
    }

    protected static T Attach<T>(string objectName) where T : MonoBehaviour, new()
    {
        return GameObject.Find(objectName).AddComponent<T>();
    }

    /// <summary>Places an object where a click reaches it and no other object stands.</summary>
    protected static GameObject Place(string objectName, float x, float y)
    {
        GameObject go = GameObject.Find(objectName);
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>The bag as the scenes hold it: the item database on an object tagged "Item Database",
    /// then Inventory, whose page and hint prefabs are blank objects, as art is.</summary>
    protected static Inventory Bag()
    {
        new GameObject("ItemDatabase") { tag = "Item Database" }.AddComponent<ItemDatabase>();
        Inventory inventory = Attach<Inventory>("Inventory");
        inventory.HelpObjPref = new GameObject("HelpPrefab");
        inventory.DiaryObjPref = new GameObject("DiaryPrefab");
        inventory.smallDiaryObjPref = new GameObject("SmallDiaryPrefab");
        inventory.endDiaryObjPref = new GameObject("EndDiaryPrefab");
        foreach (GameObject prefab in new[] { inventory.HelpObjPref, inventory.DiaryObjPref, inventory.smallDiaryObjPref, inventory.endDiaryObjPref })
            UnityEngine.Object.DontDestroyOnLoad(prefab);
        return inventory;
    }

    static readonly float[] slotDivisor = { 4f, 3f, 2.4f, 2f, 1.715f, 1.502f };

    /// <summary>Clicks slot 1 to 6 of the bar (GUI space: x = width / divisor, y = 0, width/12 square).</summary>
    protected static void Slot(int n)
    {
        Host.Click(new Vector3(Screen.width / slotDivisor[n - 1] + Screen.width / 24f, Screen.height - Screen.width / 24f, 0f));
    }

    protected static string Active { get { return SceneManager.GetActiveScene().name; } }
    protected static string Narration { get { return GameObject.Find("ContrlPanel").GetComponent<Text>().text; } }
    protected static bool Shown(int button) { return GameObject.Find("Button" + button).GetComponent<Button>().enabled; }
    protected static string Label(int button) { return Shown(button) ? GameObject.Find("Button" + button).GetComponent<Text>().text : null; }
    protected static void Press(int button) { Host.Click(GameObject.Find("Button" + button)); }
    protected static void Click(string objectName, int times = 1) { for (int n = 0; n < times; n++) Host.Click(GameObject.Find(objectName)); }
    protected static bool Seen(string objectName) { return GameObject.Find(objectName).GetComponent<SpriteRenderer>().enabled; }
    protected static bool Playing(string objectName) { return GameObject.Find(objectName).GetComponent<AudioSource>().isPlaying; }
}
