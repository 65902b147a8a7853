// Stand-in for the Unity engine: the frame loop that a scene would run. Not part of Unity's API;
// the example and the tests build objects, then call Step or Run and read the result.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const double Frame = 0.02;
        public const float FrameLength = (float)Frame;
        public static int frameCount;
        internal static double now;
        internal static readonly List<GameObject> objects = new List<GameObject>();

        class Timed { public MonoBehaviour owner; public string method; public IEnumerator routine; public double at; public float repeat; public int frame; }
        static readonly List<Timed> invokes = new List<Timed>(), routines = new List<Timed>();
        static readonly Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();
        static List<(Collider2D a, Collider2D b)> contacts = new List<(Collider2D, Collider2D)>();

        /// <summary>Marks an object as kept only to be cloned: it takes no part in the scene.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        public static void Press(KeyCode key) => Input.changes.Add((key, true));
        public static void Release(KeyCode key) => Input.changes.Add((key, false));

        /// <summary>Clears the scene, time and input, as a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear(); invokes.Clear(); routines.Clear(); destroyAt.Clear(); contacts.Clear();
            Input.held.Clear(); Input.changes.Clear(); Input.NextFrame();
            now = 0; frameCount = 0; Time.timeScale = 1; Time.deltaTime = 0;
            SceneManager.activeScene = ""; SceneManager.pending = null;
            Application.lastOpenedURL = null; Application.quitRequested = false;
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameLength); n > 0; n--) Step();
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            frameCount++;
            Time.deltaTime = FrameLength * Time.timeScale;
            now += Frame * Time.timeScale;
            Input.NextFrame();
            foreach (var mb in Scripts(false)) Awake(mb);
            foreach (var mb in Scripts(true).Where(m => !m.started))
            {
                mb.started = true;
                Call(mb, "Start");
                // Called once, right after Start, for every enabled script; in Unity
                // OnBecameVisible comes only when a renderer becomes visible to a camera.
                Call(mb, "OnBecameVisible");
            }
            if (Time.deltaTime > 0)
            {
                // FixedUpdate and physics run once per frame with that frame's deltaTime; Unity
                // runs them at its own fixed interval, zero or more times a frame.
                Send("FixedUpdate");
                Physics();
            }
            Send("Update");
            foreach (var t in invokes.Where(t => t.at <= now).OrderBy(t => t.at).ToList())
            {
                if (t.repeat < 0) invokes.Remove(t); else t.at += t.repeat;
                Call(t.owner, t.method);
            }
            foreach (var t in routines.Where(t => t.at <= now && t.frame < frameCount).ToList())
                if (!t.owner.gameObject.destroyed) Advance(t);
            foreach (var go in destroyAt.Where(p => p.Value <= now).Select(p => p.Key).ToList()) DestroyNow(go);
            if (SceneManager.pending != null)
            {
                foreach (var go in objects.Where(g => g.transform.parent == null && !g.prefab && !g.keep).ToList()) DestroyNow(go);
                SceneManager.activeScene = SceneManager.pending;
                SceneManager.pending = null;
            }
        }

        static List<MonoBehaviour> Scripts(bool enabledOnly) => objects.Where(g => g.InScene && g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !enabledOnly || m.enabled).ToList();

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        static bool Runs(MonoBehaviour mb) => mb.started && mb.enabled && mb.gameObject.InScene && mb.gameObject.activeInHierarchy;

        static void Send(string message)
        {
            foreach (var mb in Scripts(true)) if (Runs(mb)) Call(mb, message);
        }

        static void SendTo(Collider2D target, string message, Collider2D other)
        {
            foreach (var mb in target.gameObject.components.OfType<MonoBehaviour>().ToList()) if (Runs(mb)) Call(mb, message, other);
        }

        static bool Touching(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) <= (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) <= (a.size.y + b.size.y) / 2;
        }

        static void Physics()
        {
            foreach (var body in objects.Where(g => g.InScene && g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            var colliders = objects.Where(g => g.InScene && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var touching = new List<(Collider2D a, Collider2D b)>();
            // Every enabled collider counts as a trigger and as an unrotated box of its size,
            // whatever its shape, with no Rigidbody2D needed; Unity needs a Rigidbody2D on one
            // side and sends trigger messages only for triggers. Colliders under one root never
            // meet here.
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].transform.Root != colliders[j].transform.Root && Touching(colliders[i], colliders[j]))
                        touching.Add((colliders[i], colliders[j]));
            var old = contacts;
            contacts = touching;
            foreach (var (a, b) in touching.Intersect(old)) { SendTo(a, "OnTriggerStay2D", b); SendTo(b, "OnTriggerStay2D", a); }
            foreach (var (a, b) in touching.Except(old)) { SendTo(a, "OnTriggerEnter2D", b); SendTo(b, "OnTriggerEnter2D", a); }
            foreach (var (a, b) in old.Except(touching)) { SendTo(a, "OnTriggerExit2D", b); SendTo(b, "OnTriggerExit2D", a); }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a script's method by name, private ones included; null when it has none.</summary>
        internal static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            var key = (mb.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
            if (method == null) return null;
            try { return method.Invoke(mb, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) =>
            invokes.Add(new Timed { owner = owner, method = method, at = now + time, repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(t => t.owner == owner && t.method == method);

        /// <summary>Runs the routine to its first yield at once; it goes on when its WaitForSeconds is over.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var t = new Timed { owner = owner, routine = routine };
            routines.Add(t);
            Advance(t);
        }

        static void Advance(Timed t)
        {
            if (!t.routine.MoveNext()) { routines.Remove(t); return; }
            t.frame = frameCount;
            t.at = now + ((t.routine.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static void ScheduleDestroy(GameObject go, float t)
        {
            double at = now + t;
            destroyAt[go] = destroyAt.TryGetValue(go, out double earlier) ? Math.Min(earlier, at) : at;
        }

        static void DestroyNow(GameObject go)
        {
            destroyAt.Remove(go);
            if (go.destroyed) return;
            foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
            foreach (var mb in go.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToList()) Call(mb, "OnDestroy");
            go.destroyed = true;
            go.transform.parent?.children.Remove(go.transform);
            objects.Remove(go);
            invokes.RemoveAll(t => t.owner.gameObject == go);
            routines.RemoveAll(t => t.owner.gameObject == go);
        }

        /// <summary>Copies the object with its children and components; references into its own hierarchy point at the copy.</summary>
        internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
                CopyFields(pair.Key, pair.Value, map);
            copy.transform.localPosition = position ?? original.transform.position;
            copy.transform.localRotation = rotation ?? original.transform.rotation;
            copy.name = original.name + "(Clone)";
            if (copy.activeInHierarchy)
                foreach (var go in map.Values.OfType<GameObject>().Where(g => g.activeInHierarchy).ToList())
                    foreach (var mb in go.components.OfType<MonoBehaviour>()) Awake(mb);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => !(c is Transform)))
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (var child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        static void CopyFields(Object source, Object copy, Dictionary<Object, Object> map)
        {
            copy.name = source.name;
            // Private fields are copied as well, and reference fields that are not Unity objects,
            // arrays or strings keep what the new instance's constructor gave them; Unity copies
            // serialized fields, lists included, and leaves the rest as a new instance has them.
            for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
                if (t != typeof(MonoBehaviour)) foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(source);
                    if (v is Object o) f.SetValue(copy, map.TryGetValue(o, out var mapped) ? mapped : o);
                    else if (v is Array a)
                    {
                        var array = (Array)a.Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array.GetValue(i) is Object e && map.TryGetValue(e, out var m)) array.SetValue(m, i);
                        f.SetValue(copy, array);
                    }
                    else if (v == null || v is string || f.FieldType.IsValueType) f.SetValue(copy, v);
                }
        }
    }
}
