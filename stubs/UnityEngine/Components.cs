// Stand-in for the Unity engine: the engine's components (camera, colliders, sound, animation,
// sprites), assets, resources, immediate-mode GUI, settings, application and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum SystemLanguage { Belarusian, Dutch, English, French, German, Russian, Ukrainian }
    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    /// <summary>An orthographic camera looking down +z; Camera.main is the camera tagged MainCamera,
    /// else the one of "Main Camera" (a blank one stands at (0,0,-10), size 5).</summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// Unlike Unity, which uses only the MainCamera tag, this falls back to the object named
        /// Main Camera, which GameObject.Find creates when it is absent.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.all.FirstOrDefault(o => o.tag == "MainCamera") ?? GameObject.Find("Main Camera");
                return go?.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// A camera added at the origin is moved to z = -10 here, while Unity leaves the transform
        /// where it is.
        /// </summary>
        internal override void Added()
        {
            if (transform.position == Vector3.zero) transform.position = new Vector3(0f, 0f, -10f);
        }

        float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 at = transform.position;
            return new Ray(new Vector3(at.x + (p.x / Screen.width * 2f - 1f) * HalfWidth, at.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, at.z), new Vector3(0f, 0f, 1f));
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 at = transform.position;
            return new Vector3(((w.x - at.x) / HalfWidth + 1f) / 2f * Screen.width, ((w.y - at.y) / orthographicSize + 1f) / 2f * Screen.height, w.z - at.z);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>
        /// hitInfo comes back empty, unlike Unity, which fills in the hit point, distance and
        /// collider.
        /// </summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float t;
            return enabled && !destroyed && Hit(ray, out t) && t <= maxDistance;
        }

        internal virtual bool Hit(Ray ray, out float t) { t = 0f; return false; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;

        // Slab test of the ray against the box, scaled by the transform and axis aligned.
        internal override bool Hit(Ray ray, out float t)
        {
            Vector3 scale = transform.lossyScale, c = transform.position + Vector3.Scale(scale, center), s = Vector3.Scale(scale, size);
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - Math.Abs(s.x) / 2, c.y - Math.Abs(s.y) / 2, c.z - Math.Abs(s.z) / 2 };
            float[] hi = { c.x + Math.Abs(s.x) / 2, c.y + Math.Abs(s.y) / 2, c.z + Math.Abs(s.z) / 2 };
            float near = 0f, far = float.MaxValue;
            t = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            t = near;
            return true;
        }
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool Hit(Ray ray, out float t)
        {
            Vector3 scale = transform.lossyScale, c = transform.position + Vector3.Scale(scale, center);
            float r = radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
            Vector3 m = ray.origin - c;
            float b = m.x * ray.direction.x + m.y * ray.direction.y + m.z * ray.direction.z;
            float cc = m.x * m.x + m.y * m.y + m.z * m.z - r * r;
            float disc = b * b - cc;
            t = 0f;
            if (disc < 0f || (cc > 0f && b > 0f)) return false;
            t = Math.Max(0f, -b - (float)Math.Sqrt(disc));
            return true;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public float volume = 1f, panStereo;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound plays, and isPlaying stays true until Stop or Pause, while in Unity it turns
        /// false when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public sealed class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>The clip last played, for the host to read.</summary>
        public string playing { get; private set; }
        /// <summary>
        /// Returns true for any name, while Unity returns false when there is no such clip.
        /// </summary>
        public bool Play(string animation = "default") { playing = animation; return isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class Animator : Behaviour
    {
        public float speed = 1f;
        /// <summary>The state last played, for the host to read.</summary>
        public object playing { get; private set; }
        public void Play(string stateName) { playing = stateName; }
        public void Play(int stateNameHash) { playing = stateNameHash; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public sealed class Sprite : Object { }
    public class Texture : Object { }

    public sealed class Texture2D : Texture
    {
        readonly Color[] pixels;
        readonly int width;
        public Texture2D() : this(1, 1) { }
        public Texture2D(int width, int height) { this.width = width; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
        public void Apply() { }
    }

    /// <summary>
    /// Load never gives null here, while Unity gives null for a path with no asset.
    /// </summary>
    public static class Resources
    {
        /// <summary>There is no art here: a blank asset named after the path.</summary>
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }

    public sealed class GUIStyle
    {
        public static GUIStyle none { get; } = new GUIStyle();
    }

    public sealed class GUISkin : Object { }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        /// <summary>True when this frame's click falls inside the rect (GUI space, y from the top);
        /// the first button hit uses the click up.</summary>
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Hit(position); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Hit(position); }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void Box(Rect position, string text) { }

        static bool Hit(Rect position)
        {
            if (!Host.mouseDown || Host.guiClickUsed) return false;
            Host.guiClickUsed = position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
            return Host.guiClickUsed;
        }
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Host.Platform; } }

        public static string persistentDataPath { get { return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Directory.GetCurrentDirectory(); } }

        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = (Environment.GetEnvironmentVariable("LANG") ?? "").ToLowerInvariant();
                foreach (var (code, language) in new[] { ("ru", SystemLanguage.Russian), ("uk", SystemLanguage.Ukrainian), ("be", SystemLanguage.Belarusian),
                    ("fr", SystemLanguage.French), ("de", SystemLanguage.German), ("nl", SystemLanguage.Dutch) })
                    if (lang.StartsWith(code)) return language;
                return SystemLanguage.English;
            }
        }

        /// <summary>
        /// Prints and records the address instead of opening it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            Host.OpenedURL = url;
        }

        /// <summary>
        /// Only sets the flag the host reads, and the game keeps running.
        /// </summary>
        public static void Quit() { Host.Quitting = true; }
    }

    /// <summary>Settings kept in a plain file (key, tab, value a line) in persistentDataPath,
    /// written on each Set so that they outlive a restart.</summary>
    public static class PlayerPrefs
    {
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Read()
        {
            return File.Exists(FilePath) ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
        }

        static void Write(string key, string value)
        {
            Dictionary<string, string> all = Read();
            all[key] = value;
            File.WriteAllLines(FilePath, all.Select(p => p.Key + "\t" + p.Value));
        }

        public static string GetString(string key, string defaultValue = "") { return Read().TryGetValue(key, out string v) ? v : defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { return Read().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
        public static void SetString(string key, string value) { Write(key, value); }
        public static void SetInt(string key, int value) { Write(key, value.ToString()); }
    }
}
