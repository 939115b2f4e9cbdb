// Stand-in for the Unity engine (UnityEngine): objects, components, game objects and transforms, written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using EngineStandIn;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed, dying;
        internal string _name = "";

        public string name
        {
            get { return this is Component c && (object)c.gameObject != null ? c.gameObject._name : _name; }
            set { if (this is Component c && (object)c.gameObject != null) c.gameObject._name = value; else _name = value; }
        }

        internal Object ShallowCopy() { var o = (Object)MemberwiseClone(); o.id = ++nextId; return o; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return id; }

        // Unity semantics: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null, bn = (object)b == null;
            if (an && bn) return true;
            if (bn) return a.destroyed;
            if (an) return b.destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        public static Object Instantiate(Object original) { return Engine.Clone(original); }
        public static T FindObjectOfType<T>() where T : Object { return Engine.FindActive<T>(); }
        public static void DontDestroyOnLoad(Object target)
        {
            // This marks the object even when it has a parent. Unity honours the call only for
            // root objects.
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if ((object)go != null) go.keep = true;
        }
    }

    public class Component : Object
    {
        internal static GameObject owner;   // the object an AddComponent call is building for
        public Component() { gameObject = owner; }
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set { if (_enabled == value) return; _enabled = value; if (this is MonoBehaviour m) Engine.Reconcile(m); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;   // live: OnEnable ran and OnDisable has not
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool _active = true, keep, asset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            _name = name;
            components.Add(Engine.Create(this, typeof(Transform)));
            Engine.roots.Add(transform);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (var t = transform; (object)t != null; t = t._parent)
                    if (!t.gameObject._active || t.gameObject.asset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (_active == value || destroyed) return;
            _active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform)) ToRect();
                return transform;
            }
            if (type.Namespace == "UnityEngine.UI") ToRect();
            var c = Engine.Create(this, type);
            components.Add(c);
            Engine.Register(c);
            return c;
        }

        // Gives the object a RectTransform in place of its plain Transform, keeping hierarchy and values.
        internal void ToRect()
        {
            var old = transform;
            if (old is RectTransform) return;
            var rt = (RectTransform)Engine.Create(this, typeof(RectTransform));
            rt.CopyFrom(old);
            rt._parent = old._parent;
            var sib = old.Siblings;
            sib[sib.IndexOf(old)] = rt;
            rt.children.AddRange(old.children);
            foreach (var ch in rt.children) ch._parent = rt;
            components[0] = rt;
            old.destroyed = true;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var r = new List<T>();
            foreach (var c in components) if (c is T t) r.Add(t);
            return r.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            Collect(this, r, includeInactive);
            return r.ToArray();
        }

        static void Collect<T>(GameObject g, List<T> r, bool inactive)
        {
            if (!inactive && !g.activeInHierarchy) return;
            foreach (var c in g.components) if (c is T t) r.Add(t);
            foreach (var ch in g.transform.children) Collect(ch.gameObject, r, inactive);
        }

        public static GameObject Find(string name)
        {
            GameObject found = null;
            Engine.Walk(g => { if (found == null && g._name == name && g.activeInHierarchy) found = g; });
            return found;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        /// <summary>
        /// This is kept apart from localRotation, so setting one leaves the other as it was. In
        /// Unity the two are linked.
        /// </summary>
        public Vector3 localEulerAngles { get; set; }
        // Plain model: world position = parent's world position + local position (scale and rotation ignored).
        public Vector3 position
        {
            get { return (object)_parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = (object)_parent == null ? value : value - _parent.position; }
        }
        public Vector3 lossyScale
        {
            get { var s = localScale; for (var p = _parent; (object)p != null; p = p._parent) s = Vector3.Scale(s, p.localScale); return s; }
        }
        /// <summary>
        /// This is always world up whatever the rotation, whereas Unity turns it with the
        /// transform's rotation.
        /// </summary>
        public Vector3 up { get { return Vector3.up; } }
        public Transform parent { get { return _parent; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        internal List<Transform> Siblings
        {
            get { return (object)_parent != null ? _parent.children : gameObject.asset ? Engine.assets : Engine.roots; }
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if ((object)p != null && p.destroyed) p = null;
            if (ReferenceEquals(p, _parent)) return;
            for (var q = p; (object)q != null; q = q._parent) if (ReferenceEquals(q, this)) return;
            var world = position;
            Siblings.Remove(this);
            _parent = p;
            Siblings.Add(this);
            if (worldPositionStays) position = world;
            if (!gameObject.destroyed) Engine.Refresh(gameObject);
        }

        public int GetSiblingIndex() { return Siblings.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            var s = Siblings;
            s.Remove(this);
            s.Insert(Math.Max(0, Math.Min(index, s.Count)), this);
        }

        /// <summary>
        /// Moves along the world axes with rotation ignored. Unity's default moves along the
        /// object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation) { localPosition += translation; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        internal virtual void CopyFrom(Transform o)
        {
            localPosition = o.localPosition; localScale = o.localScale;
            localRotation = o.localRotation; localEulerAngles = o.localEulerAngles;
            if (this is RectTransform a && o is RectTransform b) { a.sizeDelta = b.sizeDelta; a.pivot = b.pivot; }
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int doneFrame;
        public bool isDone { get { return Engine.Frame >= doneFrame; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
