// Stand-in for the Unity engine: objects, components and the blank scene. Not Unity's code; it
// does only what the game's scripts ask of it (see DESIGN.md section 2).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (!ReferenceEquals(obj, null)) Host.destroyQueue.Add((obj, Host.time + t));
        }
        public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned here, and passing a component fails the cast, while
            // Unity clones the component's object and returns the copy's component.
            return (T)(Object)((GameObject)(Object)original).Clone(null);
        }

        internal Object CopyFields() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        // The open scene: every live object, in the order it was made.
        internal static readonly List<GameObject> all = new List<GameObject>();
        // Names (and "tag:" tags) destroyed in this scene; they stay gone until the next load.
        internal static readonly HashSet<string> gone = new HashSet<string>();

        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, while in Unity only UI objects have one.
            transform = new RectTransform();
            Attach(transform);
            all.Add(this);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            // Engine parts of a blank object come blank on first request; game scripts only where
            // the host attached them.
            if (typeof(MonoBehaviour).IsAssignableFrom(typeof(T))) return null;
            // Unity returns null for a missing component, and a request for the base Collider
            // attaches a BoxCollider.
            return (T)Attach((Component)Activator.CreateInstance(typeof(T) == typeof(Collider) ? typeof(BoxCollider) : typeof(T)));
        }

        public Component GetComponent(string type)
        {
            Type engineType = typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == type && typeof(Component).IsAssignableFrom(t));
            Component found = components.FirstOrDefault(c => !c.destroyed && (engineType == null ? c.GetType().Name == type : engineType.IsInstanceOfType(c)));
            return found ?? (engineType == null ? null : Attach((Component)Activator.CreateInstance(engineType)));
        }

        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            c.Added();
            return c;
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject go in child.gameObject.Tree()) yield return go;
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (GameObject go in Tree().ToList())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                {
                    MethodInfo m = Host.Method(mb.GetType(), methodName, true);
                    if (m == null || mb.destroyed) continue;
                    received = true;
                    object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { parameter } : null);
                    if (result is IEnumerator routine) mb.StartCoroutine(routine);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("BroadcastMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        /// <summary>
        /// Unlike Unity, which returns null, a missing name or path part is created on the spot;
        /// null comes only for names destroyed in this scene or ending in (Clone).
        /// </summary>
        public static GameObject Find(string name)
        {
            GameObject found = null;
            foreach (string part in name.Split('/'))
            {
                IEnumerable<GameObject> among = found == null ? all : found.transform.children.Select(t => t.gameObject);
                GameObject next = among.FirstOrDefault(go => go.name == part);
                if (next == null)
                {
                    if (gone.Contains(part) || part.EndsWith("(Clone)")) return null;
                    next = new GameObject(part);
                    if (found != null) next.transform.SetParent(found.transform, false);
                }
                found = next;
            }
            return found;
        }

        /// <summary>
        /// Also creates an object for a tag no object has, unless an object with that tag was
        /// destroyed in this scene, while Unity returns null.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            GameObject found = all.FirstOrDefault(go => go.tag == tag);
            if (found == null && !gone.Contains("tag:" + tag)) found = new GameObject(tag) { tag = tag };
            return found;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in components.Where(c => !(c is Transform)).ToList())
                copy.Attach(c.CloneFor());
            foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            foreach (GameObject go in Tree().ToList())
            {
                go.destroyed = true;
                all.Remove(go);
                gone.Add(go.name);
                gone.Add("tag:" + go.tag);
                foreach (Component c in go.components) c.destroyed = true;
            }
            transform.SetParent(null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }

        internal virtual void Added() { }
        internal virtual Component CloneFor() { return (Component)CopyFields(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it calls no OnEnable or OnDisable as Unity does; the
        /// frame loop skips Update and OnGUI while it is false.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void Added()
        {
            Host.Call(this, "Awake");
            Host.unstarted.Add(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo m = Host.Method(GetType(), methodName, true);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Console.Error.WriteLine("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Host.StartRoutine(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null), methodName);
        }

        public void StopCoroutine(string methodName) { Host.routines.RemoveAll(r => r.owner == (object)this && r.name == methodName); }
        public void StopAllCoroutines() { Host.routines.RemoveAll(r => r.owner == (object)this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // Adds only the parent's position and ignores its rotation and scale, unlike Unity;
            // Rotate changes eulerAngles and nothing else.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
        public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }
        public Transform root { get { return parent == null ? this : parent.root; } }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        public void Rotate(float x, float y, float z) { eulerAngles = eulerAngles + new Vector3(x, y, z); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin, anchorMax;
    }
}
