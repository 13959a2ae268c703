// Stand-in for the Unity engine: the frame loop, coroutines, game time and input, and the few
// host members (Host) with which the example and the tests play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;
        internal static double time;
        internal static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
        internal static bool mouseDown, guiClickUsed;

        /// <summary>The last address Application.OpenURL was given, and whether the game asked to quit.</summary>
        public static string OpenedURL { get; internal set; }
        public static bool Quitting { get; internal set; }
        /// <summary>The platform the game reports it runs on; the stand-in runs as a Linux player.</summary>
        public static RuntimePlatform Platform { get; set; }

        /// <summary>One frame: Start of new scripts, Update, coroutines, OnGUI, then destroys and scene loads.</summary>
        public static void Frame()
        {
            time += FrameTime;
            while (unstarted.Count > 0)
            {
                MonoBehaviour mb = unstarted[0];
                unstarted.RemoveAt(0);
                if (mb.destroyed) continue;
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in Scripts()) if (mb.enabled && mb.started && !mb.destroyed) Call(mb, "Update");
            foreach (Coroutine r in routines.ToList())
                if (routines.Contains(r) && time >= r.wakeAt - 1e-6) Step(r);
            guiClickUsed = false;
            foreach (MonoBehaviour mb in Scripts()) if (mb.enabled && mb.started && !mb.destroyed) Call(mb, "OnGUI");
            EndOfFrame();
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (double end = time + seconds - 1e-6; time < end;) Frame();
        }

        /// <summary>A mouse click at a screen point (pixels from the bottom left), held for one frame.</summary>
        public static void Click(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            mouseDown = true;
            try { Frame(); } finally { mouseDown = false; }
        }

        /// <summary>A click on an object: a UI button takes it as the event system would; anything
        /// else is aimed at through Camera.main.</summary>
        public static void Click(GameObject target)
        {
            Button button = target.components.OfType<Button>().FirstOrDefault();
            if (button != null)
            {
                if (button.enabled) button.onClick.Invoke();
                Frame();
                return;
            }
            Click(Camera.main.WorldToScreenPoint(target.transform.position));
        }

        /// <summary>Empties the scene, game time, pending loads and the engine's state between runs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToList()) go.Remove();
            GameObject.gone.Clear();
            unstarted.Clear();
            routines.Clear();
            destroyQueue.Clear();
            time = 0;
            mouseDown = false;
            Input.mousePosition = Vector3.zero;
            Screen.SetResolution(1920, 1080, true);
            OpenedURL = null;
            Quitting = false;
            Platform = RuntimePlatform.LinuxPlayer;
            Advertisement.Reset();
            SceneManager.Reset();
        }

        static List<MonoBehaviour> Scripts()
        {
            return GameObject.all.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void EndOfFrame()
        {
            foreach (var entry in destroyQueue.Where(e => e.at <= time + 1e-6).ToList())
            {
                destroyQueue.Remove(entry);
                if (entry.obj.destroyed) continue;
                if (entry.obj is GameObject go) go.Remove();
                else if (entry.obj is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
                else entry.obj.destroyed = true;
            }
            SceneManager.LoadPending();
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Coroutine r = new Coroutine { owner = owner, body = body, name = name };
            routines.Add(r);
            Step(r);
            return r;
        }

        static void Step(Coroutine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.wakeAt = r.body.Current is WaitForSeconds wait ? time + wait.seconds : time + FrameTime;
        }

        internal static void Call(MonoBehaviour mb, string message)
        {
            Method(mb.GetType(), message, false)?.Invoke(mb, null);
        }

        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>An instance method of that name, of any access, with no parameter (or one, where allowed).</summary>
        internal static MethodInfo Method(Type type, string name, bool oneParameter)
        {
            if (methods.TryGetValue((type, name, oneParameter), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= (oneParameter ? 1 : 0))
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(type, name, oneParameter)] = found;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal string name;
        internal double wakeAt;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get { return Host.FrameTime; } }
        public static float time { get { return (float)Host.time; } }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mouseDown; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static int sleepTimeout;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
