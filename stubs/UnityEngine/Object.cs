// Stand-in for the Unity engine: objects, components, the hierarchy and Instantiate/Destroy.
// Plain state holders run by Engine's frame step; only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = "";
        internal bool destroyed;

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o is null && destroyed;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        /// <summary>
        /// This gives only the name here; Unity's ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object o) => Destroy(o, 0f);
        public static void Destroy(Object o, float t)
        {
            if (o is null) return;
            if (t <= 0f) Engine.destroyQueue.Add(o);
            else Engine.delayedDestroy.Add((Time.time + t, o));
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, parent, null, null);
        /// <summary>
        /// worldPositionStays is not passed on here, while Unity uses it to choose whether the
        /// clone keeps its world pose or its local values under the new parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Engine.Clone(original, parent, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, null, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Engine.Clone(original, parent, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, null, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type t) => Engine.AllComponents(t).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.AllComponents(typeof(T)).Cast<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, placeholder, asset;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, so casting any transform to RectTransform
            // succeeds; in Unity, only UI objects have one.
            transform = new RectTransform();
            transform.Attach(this);
            components.Add(transform);
            Engine.objects.Add(this);
        }
        public GameObject(string name, params Type[] types) : this(name)
        {
            foreach (var t in types) AddComponent(t);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            if (typeof(Transform).IsAssignableFrom(t)) return transform;
            // Like Unity, a component is made without its own constructor's arguments: where it has no
            // parameterless constructor, only the engine's base constructor runs.
            Component c;
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null) c = (Component)Activator.CreateInstance(t, true);
            else
            {
                c = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                var b = t.BaseType;
                while (b.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null) b = b.BaseType;
                b.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes).Invoke(c, null);
            }
            c.Attach(this);
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type t)
        {
            foreach (var c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
            // Unity returns null for a missing component. Here, an object marked placeholder
            // instead makes and returns a missing concrete component whose type
            // Engine.IsProjectType rejects.
            if (placeholder && !Engine.IsProjectType(t) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) return AddComponent(t);
            return null;
        }
        public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)Engine.Descendants(this, true)
            .Where(g => includeInactive || g.activeInHierarchy).Select(g => g.GetComponent(typeof(T))).FirstOrDefault(c => c != null);
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Engine.Descendants(this, true)
            .Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent(typeof(T)); if (c != null) return (T)(object)c; }
            return default;
        }
        /// <summary>
        /// A tag that is not defined just gives false here, whereas Unity treats it as an error.
        /// </summary>
        public bool CompareTag(string t) => tag == t;

        public void SendMessage(string method) => SendMessage(method, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string method, object value) => SendMessage(method, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);
        /// <summary>
        /// options is not used here; in Unity, RequireReceiver produces an error when no component
        /// has the method.
        /// </summary>
        public void SendMessage(string method, object value, SendMessageOptions options)
        {
            foreach (var c in components.OfType<MonoBehaviour>().ToList()) Engine.CallMessage(c, method, value);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                var parts = name.Trim('/').Split('/');
                var root = Engine.Live().FirstOrDefault(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy);
                var t = root?.transform.Find(string.Join("/", parts.Skip(1)));
                return parts.Length == 1 ? root : (t != null && t.gameObject.activeInHierarchy ? t.gameObject : null);
            }
            return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        GameObject go;
        internal void Attach(GameObject g) { go = g; name = g.name; }
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public new string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type t) => go.GetComponent(t);
        public Component GetComponent(string t) => go.GetComponent(t);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
        public bool CompareTag(string t) => go.tag == t;
        public void SendMessage(string method) => go.SendMessage(method);
        public void SendMessage(string method, object value) => go.SendMessage(method, value);
        public void SendMessage(string method, object value, SendMessageOptions o) => go.SendMessage(method, value, o);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour mb && gameObject != null && gameObject.activeInHierarchy && Engine.IsAwake(mb))
                    Engine.CallMessage(mb, value ? "OnEnable" : "OnDisable", null);
            }
        }
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string method) => StartCoroutine(method, null);
        public Coroutine StartCoroutine(string method, object value)
        {
            var m = Engine.FindMethod(GetType(), method);
            if (m == null) throw new MissingMethodException(GetType().Name, method);
            // A method that is no coroutine runs once, as Unity runs it.
            var r = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            var co = Engine.StartCoroutine(this, r);
            if (co != null) co.method = method;
            return co;
        }
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.Holds(routine));
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
        public void StopCoroutine(string method) => Engine.StopCoroutines(this, c => c.method == method);
        public void Invoke(string method, float time) => Engine.invokes.Add(new Engine.PendingInvoke { target = this, method = method, at = Time.time + time, repeat = -1 });
        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.target == (object)this);
        public void CancelInvoke(string method) => Engine.invokes.RemoveAll(i => i.target == (object)this && i.method == method);
        public void print(object message) => Debug.Log(message);
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
}
