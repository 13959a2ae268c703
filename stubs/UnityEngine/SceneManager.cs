// Stand-in for the Unity engine: scene loading. Scenes hold no objects here; the host attaches a
// scene's scripts when sceneLoaded is raised. Build indices come from the build's scene list.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly string[] buildList = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.txt"))
            .Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
        static Scene active = new Scene { name = buildList[0], buildIndex = 0 };
        static string pending;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        /// <summary>The scene changes at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Array.IndexOf(buildList, sceneName) < 0)
                Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            else pending = sceneName;
        }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(buildList[sceneBuildIndex]); }

        internal static void LoadPending()
        {
            if (pending == null) return;
            active = new Scene { name = pending, buildIndex = Array.IndexOf(buildList, pending) };
            pending = null;
            foreach (GameObject go in GameObject.all.Where(go => go.transform.parent == null && !go.keep).ToList()) go.Remove();
            GameObject.gone.Clear();
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            pending = null;
            sceneLoaded = null;
            active = new Scene { name = buildList[0], buildIndex = 0 };
        }
    }
}
