// Stand-in for Unity 4's UnityEngine: Object, GameObject, Component, Behaviour and MonoBehaviour.
// Only what the game's scripts call, written from their callers; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives just the name, while Unity's ToString adds the type in parentheses, as in "Cube
        /// (UnityEngine.GameObject)"; Component.ToString below also gives only the object's name.
        /// </summary>
        public override string ToString() => name;

        /// <summary>Takes effect at the end of the frame; a GameObject goes with its children and components.</summary>
        public static void Destroy(Object o) { if (!IsNull(o)) Engine.destroyQueue.Add(o); }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        /// <summary>Clones a GameObject with its children and components; references into the original
        /// point into the clone. Awake runs at once, Start before the clone's first Update.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, null, map);
            clone.name += "(Clone)";
            // Every non-readonly instance field, private ones included, is copied into the clone,
            // unlike Unity, which copies only serialized fields and leaves the rest at their
            // defaults.
            foreach (var pair in map)
                if (pair.Key is Component c)
                    foreach (FieldInfo f in Engine.Fields(c.GetType()))
                        f.SetValue(pair.Value, Remap(f.GetValue(c), map));
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Awaken(clone.Tree().SelectMany(g => g.components).ToList());
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag };
            map[source] = go;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            if (parent != null) go.transform.SetParentLocal(parent);
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
                if (!(c is Transform))
                {
                    var copy = (Component)Activator.CreateInstance(c.GetType());
                    copy.gameObject = go;
                    go.components.Add(copy);
                    map[c] = copy;
                }
            foreach (Transform child in source.transform) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, prefab;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.type) == null) AddComponent(require.type);
            // Unlike Unity, which calls a new script's Awake at once, nothing here marks the
            // component awoken, and Engine's frame loop skips a script that was never awoken.
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component[] GetComponents(Type type) => components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();

        public void SendMessage(string message, object value = null)
        {
            foreach (Component c in components.ToList())
                if (c is MonoBehaviour b) Engine.Send(b, message, value);
        }

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));

        public GameObject gameObject => this;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Light light => GetComponent<Light>();
        public Renderer renderer => GetComponent<Renderer>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        /// <summary>By name, or by path ("Parent/Child"), in the order objects were made.</summary>
        public static GameObject Find(string name)
        {
            int slash = name.IndexOf('/');
            if (slash < 0) return Engine.Live().FirstOrDefault(g => g.name == name);
            string first = name.Substring(0, slash), rest = name.Substring(slash + 1);
            return Engine.Live().Where(g => g.name == first).Select(g => g.transform.Find(rest))
                .FirstOrDefault(t => t != null)?.gameObject;
        }
        /// <summary>
        /// A tag that is not defined gives null here, and an empty array below, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public AudioSource audio => gameObject.audio;
        public Light light => gameObject.light;
        public Renderer renderer => gameObject.renderer;
        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        /// <summary>Itself first, then its children depth first.</summary>
        public Component GetComponentInChildren(Type type) =>
            gameObject.Tree().Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        public void SendMessage(string message, object value = null) => gameObject.SendMessage(message, value);
        public override string ToString() => gameObject?.name;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so changing it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;
        internal int resumeFrame;
        internal bool done;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
