// Stand-in for the Unity 4 player loop, not part of Unity's API: the host (the example) registers a
// builder for the scenes, starts contacts between objects, and steps frames. A frame is one physics
// step of 0.02 s (FixedUpdate, then the contacts' Enter, Stay and Exit; none while timeScale is 0),
// then Update, coroutines, OnGUI, destroys and a pending level load. Sounds keep unscaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float fixedDeltaTime = 0.02f;
        const float gravity = -9.81f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int? pendingLevel;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Contact> contacts = new List<Contact>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        public static int frame;

        /// <summary>Builds scene index N in code: its name, and the objects it holds.</summary>
        public static Func<int, string> sceneBuilder;

        class Contact
        {
            public GameObject a, b;
            public bool trigger, entered, ending;
        }

        /// <summary>The scene's objects, in the order they were made; prefabs are never among them.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed);

        /// <summary>Drops every object, contact and coroutine, for a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); contacts.Clear();
            pendingLevel = null; frame = 0; Time.timeScale = 1; Application.quit = false;
            Input.Reset(); GUI.click = null; GUI.drawn.Clear(); Debug.lines.Clear();
        }

        /// <summary>Makes a template of the object: it neither runs nor is found, but can be instantiated.</summary>
        public static GameObject Prefab(GameObject root)
        {
            foreach (GameObject g in root.Tree()) g.prefab = true;
            objects.RemoveAll(g => g.prefab);
            return root;
        }

        public static void LoadLevel(int index)
        {
            foreach (GameObject g in objects.Where(g => !g.transform.root.gameObject.keep).ToList()) Remove(g);
            contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
            GUI.drawn.Clear();
            Application.loadedLevel = index;
            int first = objects.Count;
            Application.loadedLevelName = sceneBuilder(index);
            Awaken(objects.Skip(first).SelectMany(g => g.components).ToList());
            foreach (MonoBehaviour b in Behaviours()) Send(b, "OnLevelWasLoaded", index);
        }

        internal static void Awaken(List<Component> added)
        {
            foreach (MonoBehaviour b in added.OfType<MonoBehaviour>())
            {
                b.awoken = true;
                Send(b, "Awake");
                Send(b, "Main");
            }
        }

        static void Remove(GameObject g)
        {
            foreach (GameObject d in g.Tree().ToList())
            {
                d.destroyed = true;
                foreach (Component c in d.components) c.destroyed = true;
                objects.Remove(d);
            }
            if (g.transform.parent != null) g.transform.SetParentLocal(null);
        }

        static List<MonoBehaviour> Behaviours(bool enabledOnly = false) => Live().SelectMany(g => g.components)
            .OfType<MonoBehaviour>().Where(b => b.awoken && !b.destroyed && (!enabledOnly || b.enabled) && !Pending(b.gameObject)).ToList();

        /// <summary>Destroyed, or to be destroyed at the end of this frame with itself or a parent.</summary>
        static bool Pending(GameObject g)
        {
            for (Transform t = g.transform; t != null; t = t.parent)
                if (t.gameObject.destroyed || destroyQueue.Contains(t.gameObject)) return true;
            return false;
        }

        /// <summary>The host says two objects start touching, as a trigger or a collision; messages follow on the next physics step.</summary>
        public static void StartContact(GameObject a, GameObject b, bool trigger) =>
            contacts.Add(new Contact { a = a, b = b, trigger = trigger });

        public static void EndContact(GameObject a, GameObject b)
        {
            foreach (Contact c in contacts.Where(c => (c.a == a && c.b == b) || (c.a == b && c.b == a))) c.ending = true;
        }

        public static void Step()
        {
            Input.BeginFrame();
            foreach (AudioSource s in Live().SelectMany(g => g.components).OfType<AudioSource>())
            {
                s.time += fixedDeltaTime;
                if (s.playing && (s.clip == null || s.time >= s.clip.length)) s.playing = false;
                if (s.oneShot != null && (s.oneShotTime += fixedDeltaTime) >= s.oneShot.length) s.oneShot = null;
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour b in Behaviours(true)) Send(b, "FixedUpdate");
                MoveBodies();
                Touch();
            }
            foreach (MonoBehaviour b in Behaviours(true)) Send(b, "Update");
            RunCoroutines();
            GUI.drawing.Clear();
            GUI.clicked = false;
            foreach (MonoBehaviour b in Behaviours(true)) Send(b, "OnGUI");
            GUI.drawn.Clear(); GUI.drawn.AddRange(GUI.drawing);
            GUI.click = null;
            Input.EndFrame();
            DestroyQueued();
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                LoadLevel(level);
                DestroyQueued();
            }
            frame++;
        }

        static void DestroyQueued()
        {
            foreach (Object o in destroyQueue.ToList())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
                else o.destroyed = true;
            }
            destroyQueue.Clear();
            contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
        }

        static bool Resting(GameObject g) =>
            contacts.Any(c => !c.trigger && c.entered && !c.ending && (c.a.transform.root == g.transform.root || c.b.transform.root == g.transform.root));

        /// <summary>Gravity pulls a body that is neither kinematic nor without gravity; each step moves it.
        /// A body in collision contact rests until the contact ends.</summary>
        static void MoveBodies()
        {
            foreach (Rigidbody r in Live().SelectMany(g => g.components).OfType<Rigidbody>().ToList())
            {
                if (r.isKinematic) continue;
                if (Resting(r.gameObject)) { r.velocity = Vector3.zero; continue; }
                if (r.useGravity) r.velocity += new Vector3(0, gravity * Time.deltaTime, 0);
                r.transform.position += r.velocity * Time.deltaTime;
            }
        }

        static bool Enabled(GameObject g) => g.collider == null || g.collider.enabled;

        static void Touch()
        {
            foreach (Contact c in contacts.ToList())
            {
                if (c.a.destroyed || c.b.destroyed || Pending(c.a) || Pending(c.b) || !Enabled(c.a) || !Enabled(c.b))
                {
                    contacts.Remove(c);
                    continue;
                }
                string stage = !c.entered ? "Enter" : c.ending ? "Exit" : "Stay";
                string message = (c.trigger ? "OnTrigger" : "OnCollision") + stage;
                if (c.trigger)
                {
                    Collider ca = c.a.collider, cb = c.b.collider;
                    SendAll(c.a, message, cb);
                    SendAll(c.b, message, ca);
                }
                else
                {
                    Vector3 va = c.a.rigidbody?.velocity ?? Vector3.zero, vb = c.b.rigidbody?.velocity ?? Vector3.zero;
                    Vector3 point = (c.a.transform.position + c.b.transform.position) / 2;
                    Vector3 normal = (c.a.transform.position - c.b.transform.position).normalized;
                    SendAll(c.a, message, new Collision { gameObject = c.b, relativeVelocity = va - vb, contacts = new[] { new ContactPoint { point = point, normal = normal } } });
                    SendAll(c.b, message, new Collision { gameObject = c.a, relativeVelocity = vb - va, contacts = new[] { new ContactPoint { point = point, normal = -normal } } });
                }
                if (!c.entered && c.ending) { c.entered = true; continue; }
                if (c.ending) contacts.Remove(c);
                c.entered = true;
            }
        }

        static void SendAll(GameObject g, string message, object value)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                if (b.awoken && !b.destroyed && !g.destroyed) Send(b, message, value);
        }

        static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return messages[(type, name)] = found;
        }

        /// <summary>Calls a message on a script whatever its access, with or without its parameter; an
        /// IEnumerator runs as a coroutine. An exception is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour b, string name, object value = null)
        {
            MethodInfo m = Message(b.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e) { Fail(e.InnerException); }
        }

        /// <summary>Logged as Unity logs a script's exception; the frame goes on.</summary>
        static void Fail(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Advance(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e) { Fail(e); c.done = true; return; }
            c.wait = c.routine.Current is WaitForSeconds w ? w.seconds : 0;
            c.resumeFrame = c.routine.Current is WaitForSeconds ? frame : frame + 1;
        }

        /// <summary>WaitForSeconds counts down in scaled time, from the frame it was started in; null waits a frame.
        /// A coroutine ends with its object.</summary>
        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.owner.destroyed || c.owner.gameObject.destroyed) c.done = true;
                if (c.done || frame < c.resumeFrame) continue;
                if (c.wait > 0 && (c.wait -= Time.deltaTime) > 0) continue;
                Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.Name != "gameObject" && f.Name != "destroyed" && !f.IsInitOnly) yield return f;
        }
    }
}
