// Stand-in for the Unity engine: the player loop. Not part of Unity's API; the start (host/) and the tests drive it.
// A fixed frame step runs Start, FixedUpdate, the plain physics, Update, invokes, coroutines, LateUpdate,
// end-of-frame coroutines, destroys and scene loads, in Unity's order. Messages are found by name, whatever their access.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        // Number of blank placeholders that fill an array field the scene would have filled.
        public static int PlaceholderArrayLength = 40;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(float at, Object o)> delayedDestroy = new List<(float, Object)>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building, makingAsset;
        static List<Component> built;
        internal static object pendingScene;

        internal class PendingInvoke { public MonoBehaviour target; public string method; public float at, repeat; }

        /// <summary>Clears every object and all state: a fresh engine, as at the process start.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToList()) g.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); delayedDestroy.Clear(); invokes.Clear(); coroutines.Clear();
            awoken.Clear(); started.Clear(); toStart.Clear(); pendingScene = null;
            Time.Reset(); Input.EndFrame(); Debug.logs.Clear();
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed && !g.asset).ToList();
        internal static IEnumerable<Component> AllComponents(Type t) =>
            Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.destroyed && t.IsInstanceOfType(c));
        /// <summary>The scene's components of a type, on active objects or not (for the start and the tests).</summary>
        public static IEnumerable<Component> InScene(Type t) =>
            Live().SelectMany(g => g.components).Where(c => !c.destroyed && t.IsInstanceOfType(c));
        internal static IEnumerable<GameObject> Descendants(GameObject g, bool self)
        {
            if (self) yield return g;
            foreach (var c in g.transform.children.ToList()) foreach (var d in Descendants(c.gameObject, true)) yield return d;
        }
        internal static bool IsProjectType(Type t) => t.Namespace == null || t.Namespace.StartsWith("norlatro");
        internal static bool IsAwake(MonoBehaviour m) => awoken.Contains(m);
        internal static bool IsAsset(GameObject g) => g.asset;

        // ---------- the frame ----------
        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Step1(); }
        public static void RunSeconds(float seconds) => Step(Math.Max(1, (int)Math.Round(seconds / FrameTime)));

        static void Step1()
        {
            Time.Advance();
            RunStarts();
            // FixedUpdate runs exactly once a frame here, where Unity runs it zero, one or several
            // times a frame to keep its own fixed step apart from the frame rate.
            Each("FixedUpdate");
            Physics.Step();
            Resume(c => c.wait is WaitForFixedUpdate);
            Each("Update");
            foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
            {
                if (inv.repeat >= 0) inv.at += Math.Max(inv.repeat, FrameTime); else invokes.Remove(inv);
                if (inv.target) CallMessage(inv.target, inv.method, null);
            }
            Resume(c => c.wait == null || c.wait is WaitForSeconds || c.wait is WaitForSecondsRealtime || c.wait is Coroutine || c.wait is AsyncOperation || c.wait is IEnumerator);
            Each("LateUpdate");
            Resume(c => c.wait is WaitForEndOfFrame);
            foreach (var d in delayedDestroy.Where(d => d.at <= Time.time).ToList()) { delayedDestroy.Remove(d); destroyQueue.Add(d.o); }
            foreach (var o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            Input.EndFrame();
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; SceneManager.LoadNow(s); }
        }

        static void RunStarts()
        {
            foreach (var m in toStart.ToList())
            {
                if (!m || started.Contains(m) || !m.isActiveAndEnabled) continue;
                started.Add(m); toStart.Remove(m);
                CallMessage(m, "Start", null);
            }
        }

        static void Each(string message)
        {
            foreach (var m in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (m && m.enabled && started.Contains(m) && m.gameObject.activeInHierarchy) CallMessage(m, message, null);
        }

        // ---------- messages ----------
        internal static MethodInfo FindMethod(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var mi)) return mi;
            for (var ty = t; ty != null && mi == null; ty = ty.BaseType)
                mi = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(t, name)] = mi;
        }

        internal static void CallMessage(MonoBehaviour target, string name, object arg)
        {
            var m = FindMethod(target.GetType(), name);
            if (m == null) return;
            var ps = m.GetParameters();
            try
            {
                var r = m.Invoke(target, ps.Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e) StartCoroutine(target, e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        // ---------- lifecycle ----------
        internal static void ComponentAdded(Component c)
        {
            if (makingAsset) { c.gameObject.asset = true; return; }
            if (building) { built.Add(c); return; }
            if (c is MonoBehaviour m && c.gameObject.activeInHierarchy && !c.gameObject.asset) Wake(m);
        }

        static void Wake(MonoBehaviour m)
        {
            if (!awoken.Contains(m)) { awoken.Add(m); CallMessage(m, "Awake", null); }
            if (m && m.enabled && m.gameObject.activeInHierarchy)
            {
                CallMessage(m, "OnEnable", null);
                if (!started.Contains(m) && !toStart.Contains(m)) toStart.Add(m);
            }
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (g.asset || building) return;
            foreach (var d in Descendants(g, true).ToList())
            {
                if (d != g && !d.activeSelf) continue;
                foreach (var m in d.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive) Wake(m);
                    else if (awoken.Contains(m))
                    {
                        StopCoroutines(m, c => true);
                        if (m.enabled) CallMessage(m, "OnDisable", null);
                    }
                }
            }
        }

        /// <summary>
        /// Given a Transform, this destroys its whole object; Unity refuses to destroy a Transform
        /// component and logs an error instead.
        /// </summary>
        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var d in Descendants(g, true).ToList())
                    foreach (var c in d.components.ToList()) DestroyComponent(c);
                foreach (var d in Descendants(g, true).ToList()) { d.destroyed = true; objects.Remove(d); }
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (o is Transform t) DestroyNow(t.gameObject);
            else if (o is Component c) { DestroyComponent(c); c.gameObject.components.Remove(c); }
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour m && awoken.Contains(m))
            {
                StopCoroutines(m, x => true);
                invokes.RemoveAll(i => i.target == (object)m);
                if (m.enabled && m.gameObject.activeInHierarchy) CallMessage(m, "OnDisable", null);
                CallMessage(m, "OnDestroy", null);
                awoken.Remove(m); started.Remove(m);
            }
            c.destroyed = true;
        }

        // ---------- scenes ----------
        // Builds a scene: the builder creates the objects and components, then the null serialized fields are filled
        // the way the scene file would fill them, then Awake and OnEnable run, and Start before the next Update.
        internal static void Build(Action builder)
        {
            foreach (var g in Live().Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            invokes.RemoveAll(i => !i.target);
            building = true; built = new List<Component>();
            try { builder(); }
            finally { building = false; }
            var list = built; built = null;
            foreach (var c in list.ToList()) FillFields(c, list);
            foreach (var m in list.OfType<MonoBehaviour>()) if (m.gameObject.activeInHierarchy) Wake(m);
        }

        /// <summary>Makes a prefab: an object outside the scene that scripts copy with Instantiate.</summary>
        public static GameObject Asset(Func<GameObject> make)
        {
            bool was = makingAsset; makingAsset = true;
            GameObject g;
            try { g = make(); } finally { makingAsset = was; }
            var comps = Descendants(g, true).SelectMany(d => d.components).ToList();
            foreach (var d in Descendants(g, true)) d.asset = true;
            makingAsset = true;
            try { foreach (var c in comps) FillFields(c, comps, g.transform); } finally { makingAsset = was; }
            return g;
        }

        static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (var ty = t; ty != null && IsProjectType(ty); ty = ty.BaseType)
                foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute))) yield return f;
        }

        static void FillFields(Component c, List<Component> scene, Transform under = null)
        {
            foreach (var f in SerializedFields(c.GetType()))
            {
                var v = f.GetValue(c);
                var ft = f.FieldType;
                if (ft == typeof(string)) { if (v == null) f.SetValue(c, ""); }
                else if (ft.IsArray && v == null && ft.GetArrayRank() == 1)
                {
                    var et = ft.GetElementType();
                    // A null one-dimensional array of Objects or strings gets
                    // PlaceholderArrayLength blanks, 40 unless a caller changes it, and any other
                    // element type gets an empty array; Unity gives an array field the scene file
                    // leaves unset an empty array.
                    var a = Array.CreateInstance(et, typeof(Object).IsAssignableFrom(et) || et == typeof(string) ? PlaceholderArrayLength : 0);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Blank(f.Name + i, et, scene, under), i);
                    f.SetValue(c, a);
                }
                else if (ft.IsArray && v is Array arr && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                {
                    for (int i = 0; i < arr.Length; i++) if (arr.GetValue(i) == null) arr.SetValue(Blank(f.Name + i, ft.GetElementType(), scene, under), i);
                }
                else if (v == null && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                else if (v == null || v is Object o && !o) { var b = Blank(f.Name, ft, scene, under); if (b != null) f.SetValue(c, b); }
            }
        }

        static object Blank(string name, Type t, List<Component> scene, Transform under)
        {
            if (t == typeof(string)) return "";
            // A reference to a project component is pointed at the first live component of that
            // type built with the same scene or prefab, or null if there is none, and any other
            // engine Object gets a new blank; Unity leaves a reference the scene file does not set
            // as null.
            if (IsProjectType(t) && typeof(Component).IsAssignableFrom(t))
                return scene.FirstOrDefault(x => t.IsInstanceOfType(x) && !x.destroyed);
            if (typeof(Object).IsAssignableFrom(t)) return Placeholder(name, t, under);
            if (IsProjectType(t) && t.IsClass && t.IsDefined(typeof(SerializableAttribute)) && t.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(t);
            return null;
        }

        // A blank stand-in for something the scene file would hold: an object with no art, a component on its own object,
        // or an empty asset. Looking up a child or an engine component on a blank object makes one.
        internal static object Placeholder(string name, Type t, Transform parent)
        {
            if (t.IsAbstract && t != typeof(Object)) return null;
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t == typeof(Object))
            {
                var g = new GameObject(name) { placeholder = true, active = t != typeof(GameObject) };
                if (parent != null) g.transform.SetParent(parent, false);
                if (t == typeof(GameObject) || t == typeof(Object)) return g;
                return g.GetComponent(t);
            }
            var a = (Object)Activator.CreateInstance(t, true);
            a.name = name;
            return a;
        }

        // ---------- Instantiate ----------
        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original, Transform parent, Vector3? pos, Quaternion? rot)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = (Object)memberwise.Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var srcRoot = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var root = CopyTree(srcRoot, map);
            root.name = srcRoot.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            if (parent != null) root.transform.SetParent(parent, false);
            if (pos.HasValue) root.transform.position = pos.Value;
            if (rot.HasValue) root.transform.rotation = rot.Value;
            if (!makingAsset && !building)
                foreach (var d in Descendants(root, true).ToList())
                    if (d.activeInHierarchy) foreach (var m in d.components.OfType<MonoBehaviour>().ToList()) Wake(m);
            if (building) built.AddRange(Descendants(root, true).SelectMany(d => d.components));
            return original is GameObject ? root : (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer, active = src.active, placeholder = src.placeholder };
            if (makingAsset) g.asset = true;
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            var srt = (RectTransform)src.transform; var drt = (RectTransform)g.transform;
            drt.sizeDelta = srt.sizeDelta;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and unserialized ones included, and
                // Remap then swaps in the copies for references into the tree; Unity's Instantiate
                // copies only serialized fields.
                var copy = (Component)memberwise.Invoke(c, null);
                copy.Attach(g);
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children.ToList())
            {
                var cc = CopyTree(child.gameObject, map);
                cc.transform.SetParent(g.transform, false);
            }
            return g;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (var ty = c.GetType(); ty != null && ty != typeof(Object); ty = ty.BaseType)
                foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v == null) continue;
                    if (map.TryGetValue(v, out var m)) f.SetValue(c, m);
                    // Listeners added at run time are not copied (Unity copies only those the scene file holds).
                    else if (IsEvent(v.GetType())) f.SetValue(c, Activator.CreateInstance(v.GetType()));
                    else if (v is IDictionary d) f.SetValue(c, Activator.CreateInstance(v.GetType(), d));
                    else if (v is Array a)
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++) { var e = na.GetValue(i); if (e != null && map.TryGetValue(e, out var me)) na.SetValue(me, i); }
                        f.SetValue(c, na);
                    }
                    else if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var nl = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in l) nl.Add(e != null && map.TryGetValue(e, out var me) ? me : e);
                        f.SetValue(c, nl);
                    }
                }
        }

        static bool IsEvent(Type t) { for (; t != null; t = t.BaseType) if (t.Namespace == "UnityEngine.Events") return true; return false; }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList()) { c.done = true; coroutines.Remove(c); }
        }

        static void Resume(Func<Coroutine, bool> which)
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || !which(co)) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (co.wait is WaitForSeconds w && Time.time < w.until) continue;
                if (co.wait is WaitForSecondsRealtime wr && Time.realtimeSinceStartup < wr.until) continue;
                if (co.wait is Coroutine inner && !inner.done) continue;
                if (co.wait is AsyncOperation op && !op.isDone) continue;
                if (co.wait is IEnumerator e) { co.wait = null; co.stack.Push(e); }
                Advance(co);
            }
        }

        static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0 && !co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.stack.Clear(); break; }
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is WaitForSeconds w) w.until = Time.time + w.seconds;
                if (y is WaitForSecondsRealtime wr) wr.until = Time.realtimeSinceStartup + wr.seconds;
                if (y is IEnumerator e && !(y is Coroutine)) { co.stack.Push(e); continue; }
                co.wait = y;
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal bool done;
        internal string method;
        internal bool Holds(IEnumerator e) => stack.Contains(e);
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float seconds, until; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForSecondsRealtime : YieldInstruction { internal float seconds, until; public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; } }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Reports 0.9 at once while not done, where Unity's value rises from zero as loading goes
        /// on.
        /// </summary>
        public float progress => isDone ? 1f : 0.9f;
    }
}
