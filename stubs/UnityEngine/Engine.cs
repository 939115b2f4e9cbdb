// Stand-in for the Unity engine: the driver (frame loop, scenes, messages, coroutines, cloning, plain 2D physics), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace EngineStandIn
{
    /// <summary>
    /// Drives a simulated game loop in place of Unity's player loop, and its static state is shared
    /// by every object until Reset clears it. RunFrame handles one frame in a fixed order: deferred
    /// actions, Start for new behaviours, FixedUpdated, Update, LateUpdate, Updated, coroutines,
    /// box physics, end-of-frame coroutines, then queued destroys. Lifecycle messages are found by
    /// reflection and sent through Send. Reconcile keeps Awake, OnEnable and OnDisable in line with
    /// each object's activity. While a scene builder or a clone runs, the suspend counter holds
    /// those calls back until Release.
    /// </summary>
    public static class Engine
    {
        public const float FrameStep = 1f / 30f;
        public static event Action Updated;
        public static event Action FixedUpdated;
        public static event Action Resetting;   // raised by Reset once every object is destroyed, for other stand-ins' static state
        public static TextWriter Out = Console.Out;
        public static bool QuitRequested;
        public static int ErrorCount;

        internal static int Frame;
        internal static bool Building;
        internal static string LoadedScene = "";
        internal static readonly List<Transform> roots = new List<Transform>(), assets = new List<Transform>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<BoxCollider2D> colliders = new List<BoxCollider2D>();
        static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> pendingSet = new HashSet<MonoBehaviour>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<Action> defers = new List<Action>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<long> touching = new HashSet<long>();
        static int suspend;
        static bool inFrame;
        static GameObject runner;
        sealed class Runner : MonoBehaviour { }

        // ---- driver API ----
        public static void RunFrame()
        {
            Frame++; inFrame = true;
            down = pressed; pressed = new HashSet<KeyCode>();
            Time.time += Time.deltaTime;
            var d = defers; defers = new List<Action>();
            foreach (var a in d) Guard(a, "deferred action");
            foreach (var b in behaviours.ToArray())
                if (b.live && !b.started && !b.destroyed)
                {
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator e) StartRoutine(b, e);
                }
            // FixedUpdated is raised exactly once per frame, and Physics moves bodies by
            // Time.deltaTime, whereas Unity runs FixedUpdate and its physics step zero or more
            // times per frame on a separate fixed timestep.
            Raise(FixedUpdated);
            foreach (var b in behaviours.ToArray()) if (b.live && b.started && !b.destroyed) Send(b, "Update");
            foreach (var b in behaviours.ToArray()) if (b.live && b.started && !b.destroyed) Send(b, "LateUpdate");
            Raise(Updated);
            // Coroutines waiting on null or any other plain value resume here only after
            // LateUpdate; in Unity they resume after Update and before LateUpdate.
            StepRoutines(false);
            // Physics and its trigger callbacks run after Update and LateUpdate here, while Unity
            // runs them in the fixed-step part of the frame, before Update.
            Physics();
            StepRoutines(true);
            while (doomed.Count > 0) { var x = doomed.ToArray(); doomed.Clear(); foreach (var o in x) DestroyNow(o); }
            Sweep();
            down.Clear(); inFrame = false;
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }
        public static void RunSeconds(float unscaledSeconds) { RunFrames((int)Math.Round(unscaledSeconds / FrameStep)); }
        public static void Defer(Action a) { defers.Add(a); }
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }
        public static void PressKey(KeyCode key) { pressed.Add(key); }

        public static void LoadScene(string name, bool additive = false)
        {
            if (!scenes.TryGetValue(name, out var build)) { Error("Scene '" + name + "' couldn't be loaded: no builder registered."); return; }
            if (!additive)
            {
                foreach (var r in roots.ToArray()) if (!r.gameObject.keep) DestroyNow(r.gameObject);
                Sweep();
            }
            LoadedScene = name;
            var wasBuilding = Building;
            suspend++; Building = true;
            // The scene is built at once, inside this call, so its objects exist when LoadScene
            // returns; Unity's non-additive LoadScene finishes only on the next frame.
            try { build(); }
            catch (Exception e) { Report(e, "scene builder " + name); }
            finally { Building = wasBuilding; Release(); }
        }

        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            if (runner == null) { runner = new GameObject("~EngineRunner"); runner.keep = true; runner.AddComponent<Runner>(); }
            return StartRoutine(runner.GetComponent<Runner>(), routine);
        }

        // Turns a GameObject into a prefab-like template: out of the scene, never awakened or found, kept across scene loads.
        public static GameObject Prefab(GameObject go)
        {
            var t = go.transform;
            t.Siblings.Remove(t);
            t._parent = null;
            go.asset = true;
            assets.Add(t);
            Refresh(go);
            return go;
        }

        public static void Reset()
        {
            for (int i = 0; i < 5 && roots.Count + assets.Count > 0; i++)   // teardown handlers may create objects
            {
                foreach (var r in roots.ToArray()) DestroyNow(r.gameObject);
                foreach (var r in assets.ToArray()) DestroyNow(r.gameObject);
            }
            Raise(Resetting);
            roots.Clear(); assets.Clear(); behaviours.Clear(); colliders.Clear(); bodies.Clear(); routines.Clear();
            doomed.Clear(); pending.Clear(); pendingSet.Clear(); defers.Clear(); pressed.Clear(); down.Clear(); touching.Clear();
            suspend = 0; Building = false; inFrame = false; runner = null;
            Frame = 0; Time.time = 0; Time.timeScale = 1; LoadedScene = ""; QuitRequested = false;
            PlayerPrefs.Drop(); Resources.Drop(); UnityEngine.Random.Reseed();
            ErrorCount = 0;
        }

        // ---- errors ----
        internal static void Error(string line) { ErrorCount++; Out.WriteLine(line); }

        internal static void Report(Exception e, string where)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var at = e.TargetSite == null ? where : e.TargetSite.DeclaringType?.Name + "." + e.TargetSite.Name;
            Error(e.GetType().Name + ": " + e.Message + " (at " + at + (at == where ? "" : ", in " + where) + ")");
        }

        static void Guard(Action a, string where)
        {
            try { a(); } catch (Exception e) { Report(e, where); }
        }

        static void Raise(Action ev)
        {
            if (ev == null) return;
            foreach (Action h in ev.GetInvocationList()) Guard(h, h.Method.DeclaringType?.Name + "." + h.Method.Name);
        }

        // ---- messages ----
        sealed class Msg { public MethodInfo m; public bool arg; }
        static readonly Dictionary<(Type, string), Msg> msgs = new Dictionary<(Type, string), Msg>();

        internal static object Send(MonoBehaviour b, string name, object arg = null)
        {
            var t = b.GetType();
            if (!msgs.TryGetValue((t, name), out var msg)) msgs[(t, name)] = msg = FindMessage(t, name);
            if (msg == null) return null;
            try { return msg.m.Invoke(b, msg.arg ? new[] { arg } : null); }
            catch (Exception e) { Report(e, t.Name + "." + name); return null; }
        }

        static Msg FindMessage(Type t, string name)
        {
            const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(F))
                    if (m.Name == name && !m.IsAbstract && m.GetParameters().Length <= 1)
                        return new Msg { m = m, arg = m.GetParameters().Length == 1 };
            return null;
        }

        // ---- object life ----
        internal static Component Create(GameObject g, Type t)
        {
            var prev = Component.owner;
            Component.owner = g;
            try { var c = (Component)Activator.CreateInstance(t, true); c.gameObject = g; return c; }
            finally { Component.owner = prev; }
        }

        internal static void Register(Component c)
        {
            if (c is Rigidbody2D rb) bodies.Add(rb);
            if (c is BoxCollider2D col) colliders.Add(col);
            if (c is MonoBehaviour b) { behaviours.Add(b); Reconcile(b); }
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable state in line with its object's activity.
        internal static void Reconcile(MonoBehaviour b)
        {
            if (b.destroyed || b.dying) return;
            if (suspend > 0) { if (pendingSet.Add(b)) pending.Add(b); return; }
            if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Send(b, "Awake"); }
            bool on = !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
            if (on && !b.live) { b.live = true; Send(b, "OnEnable"); }
            else if (!on && b.live) { b.live = false; Send(b, "OnDisable"); }
        }

        internal static void Refresh(GameObject g)
        {
            var all = new List<GameObject>();
            Subtree(g, all);
            foreach (var x in all)
                foreach (var c in x.components.ToArray())
                    if (c is MonoBehaviour b) Reconcile(b);
        }

        static void Release()
        {
            if (--suspend > 0) return;
            var p = pending.ToArray();
            pending.Clear(); pendingSet.Clear();
            foreach (var b in p) Reconcile(b);
        }

        static void Subtree(GameObject g, List<GameObject> all)
        {
            all.Add(g);
            foreach (var ch in g.transform.children) Subtree(ch.gameObject, all);
        }

        internal static void Walk(Action<GameObject> f)
        {
            var all = new List<GameObject>();
            foreach (var r in roots) Subtree(r.gameObject, all);
            foreach (var g in all) f(g);
        }

        internal static T FindActive<T>() where T : Object
        {
            T found = null;
            Walk(g => { if (found == null && g.activeInHierarchy) found = g.GetComponent<T>(); });
            return found;
        }

        internal static void DestroyLater(Object o)
        {
            if ((object)o != null && !o.destroyed && !doomed.Contains(o)) doomed.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if ((object)o == null || o.destroyed || o.dying) return;
            if (o is GameObject g)
            {
                var all = new List<GameObject>();
                Subtree(g, all);
                foreach (var x in all) { x.dying = true; foreach (var c in x.components) c.dying = true; }
                foreach (var x in all)
                    foreach (var c in x.components.ToArray())
                        if (c is MonoBehaviour b && b.live) { b.live = false; Send(b, "OnDisable"); }
                foreach (var x in all)
                    foreach (var c in x.components.ToArray())
                        if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
                g.transform.Siblings.Remove(g.transform);
                foreach (var x in all) { x.destroyed = true; foreach (var c in x.components) c.destroyed = true; }
            }
            else if (o is Component c)
            {
                if (c is Transform) return;
                c.dying = true;
                if (c is MonoBehaviour b)
                {
                    if (b.live) { b.live = false; Send(b, "OnDisable"); }
                    if (b.awoken) Send(b, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static void Sweep()
        {
            behaviours.RemoveAll(b => b.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            bodies.RemoveAll(b => b.destroyed);
        }

        // ---- Instantiate ----
        internal static Object Clone(Object o)
        {
            if ((object)o == null || o.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            if (o is Component comp)
            {
                var cg = (GameObject)Clone(comp.gameObject);
                return cg.components[comp.gameObject.components.IndexOf(comp)];
            }
            if (!(o is GameObject src)) { var copy = o.ShallowCopy(); copy.name = o.name + "(Clone)"; return copy; }
            suspend++;
            try
            {
                var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
                var pairs = new List<(Component, Component)>();
                var root = CloneTree(src, null, map, pairs);
                root._name = src._name + "(Clone)";
                root.transform.localPosition = src.transform.position;
                foreach (var (a, b) in pairs) CopyFields(a, b, map);
                return root;
            }
            finally { Release(); }
        }

        static GameObject CloneTree(GameObject s, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(s._name) { layer = s.layer, _active = s._active };
            if (s.transform is RectTransform) g.ToRect();
            g.transform.CopyFrom(s.transform);
            map[s] = g; map[s.transform] = g.transform;
            if ((object)parent != null) g.transform.SetParent(parent, false);
            foreach (var c in s.components)
            {
                if (c is Transform) continue;
                var n = g.AddComponent(c.GetType());
                if (c is Behaviour cb) ((Behaviour)n)._enabled = cb._enabled;
                map[c] = n; pairs.Add((c, n));
            }
            foreach (var ch in s.transform.children) CloneTree(ch.gameObject, g.transform, map, pairs);
            return g;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Copies the fields Unity would serialize-like copy: values, strings, Object references (remapped into the clone) and arrays/lists of those.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                if (!fieldCache.TryGetValue(t, out var fs))
                {
                    var l = new List<FieldInfo>();
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (((int)f.Attributes & 0x80) == 0 && /* not [NonSerialized] */ !f.IsInitOnly && Copyable(f.FieldType)) l.Add(f);
                    fieldCache[t] = fs = l.ToArray();
                }
                foreach (var f in fs) f.SetValue(dst, Remap(f.GetValue(src), map));
            }
        }

        static bool Copyable(Type t)
        {
            if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Copyable(t.GetElementType());
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Copyable(t.GetGenericArguments()[0]);
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
            if (v is Array a)
            {
                var c = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsValueType) for (int i = 0; i < c.Length; i++) c.SetValue(Remap(a.GetValue(i), map), i);
                return c;
            }
            if (v is IList list)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in list) n.Add(Remap(x, map));
                return n;
            }
            return v;
        }

        // ---- coroutines ----
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            if (e == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Error("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner };
            c.stack.Push(e);
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (true)
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy || c.stack.Count == 0) { c.done = true; return; }
                var top = c.stack.Peek();
                try { if (!top.MoveNext()) { c.stack.Pop(); continue; } }
                catch (Exception ex) { Report(ex, "coroutine of " + c.owner.GetType().Name); c.done = true; return; }
                if (top.Current is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.wait = top.Current;
                c.frame = c.wait is WaitForEndOfFrame && inFrame ? Frame : Frame + 1;
                return;
            }
        }

        static void StepRoutines(bool endOfFrame)
        {
            foreach (var c in routines.ToArray())
            {
                if (c.done || (c.wait is WaitForEndOfFrame) != endOfFrame || Frame < c.frame) continue;
                if ((c.wait is AsyncOperation op && !op.isDone) || (c.wait is Coroutine w && !w.done)) continue;
                Step(c);
            }
            routines.RemoveAll(c => c.done);
        }

        // ---- plain 2D physics ----
        struct Box { public float x0, y0, x1, y1; }
        struct Live { public BoxCollider2D c; public Box b; public Rigidbody2D body; }

        static Box BoxOf(BoxCollider2D c)
        {
            var s = c.transform.lossyScale; var p = c.transform.position;
            float cx = p.x + c.center.x * s.x, cy = p.y + c.center.y * s.y;
            float hw = Math.Abs(c.size.x * s.x) / 2, hh = Math.Abs(c.size.y * s.y) / 2;
            return new Box { x0 = cx - hw, x1 = cx + hw, y0 = cy - hh, y1 = cy + hh };
        }

        static List<Live> LiveColliders()
        {
            var r = new List<Live>();
            foreach (var c in colliders)
            {
                if (c.destroyed || !c.enabled || !c.gameObject.activeInHierarchy) continue;
                Rigidbody2D body = null;
                for (var t = c.transform; (object)t != null && (object)body == null; t = t._parent) body = t.gameObject.GetComponent<Rigidbody2D>();
                r.Add(new Live { c = c, b = BoxOf(c), body = body });
            }
            return r;
        }

        const float LandingStep = 0.1f;   // how far below a box's top a body coming down still lands on it

        // Each solid box of the body, with each solid box that is not the body's.
        static IEnumerable<(Box a, Box o)> SolidPairs(List<Live> cols, Rigidbody2D rb)
        {
            foreach (var a in cols)
                if (!a.c.isTrigger && ReferenceEquals(a.body, rb))
                    foreach (var o in cols)
                        if (!o.c.isTrigger && !ReferenceEquals(o.body, rb)) yield return (a.b, o.b);
        }

        /// <summary>
        /// Bodies only fall under gravity, land on the tops of solid boxes and stop at their sides;
        /// they never push one another and never bounce, and mass and drag play no part, unlike
        /// Unity's dynamic bodies.
        /// </summary>
        static void Physics()
        {
            float dt = Time.deltaTime;
            if (dt <= 0) return;
            var cols = LiveColliders();
            foreach (var rb in bodies.ToArray())
            {
                if (rb.destroyed || !rb.gameObject.activeInHierarchy) continue;
                rb.velocity += Physics2D.gravity * (rb.gravityScale * dt);
                float mx = rb.velocity.x * dt, my = rb.velocity.y * dt;
                if (rb.velocity.y <= 0)
                {
                    float best = float.NegativeInfinity;
                    foreach (var (a, o) in SolidPairs(cols, rb))
                        if (a.x0 + mx < o.x1 && o.x0 < a.x1 + mx && a.y0 >= o.y1 - LandingStep && a.y0 + my <= o.y1)
                            best = Math.Max(best, o.y1 - a.y0);
                    if (best > float.NegativeInfinity) { my = best; rb.velocity = new Vector2(rb.velocity.x, 0); }
                }
                // A solid box met from the side (reached below its top, past the landing step, by velocity or a Translate)
                // stops the body at that side, as Unity separates the two along the shallower overlap.
                float sx = 0;
                foreach (var (a, o) in SolidPairs(cols, rb))
                {
                    float x0 = a.x0 + mx, x1 = a.x1 + mx, y0 = a.y0 + my, y1 = a.y1 + my;
                    if (!(x0 < o.x1 && o.x0 < x1 && y0 < o.y1 - LandingStep && o.y0 < y1)) continue;
                    float shift = x1 - o.x0 < o.x1 - x0 ? o.x0 - x1 : o.x1 - x0;
                    if (Math.Abs(shift) < Math.Min(y1, o.y1) - Math.Max(y0, o.y0) && Math.Abs(shift) > Math.Abs(sx)) sx = shift;
                }
                if (sx != 0) { mx += sx; rb.velocity = new Vector2(0, rb.velocity.y); }
                rb.transform.position += new Vector3(mx, my, 0);
            }
            cols = LiveColliders();
            var now = new HashSet<long>();
            var enter = new List<(BoxCollider2D, BoxCollider2D)>();
            foreach (var a in cols)
            {
                if ((object)a.body == null) continue;
                foreach (var o in cols)
                {
                    if (ReferenceEquals(a.c, o.c) || ReferenceEquals(a.body, o.body) || !(a.c.isTrigger || o.c.isTrigger)) continue;
                    if (!(a.b.x0 < o.b.x1 && o.b.x0 < a.b.x1 && a.b.y0 < o.b.y1 && o.b.y0 < a.b.y1)) continue;
                    long key = ((long)Math.Min(a.c.id, o.c.id) << 32) | (uint)Math.Max(a.c.id, o.c.id);
                    if (now.Add(key) && !touching.Contains(key)) enter.Add((a.c, o.c));
                }
            }
            touching = now;
            // Only OnTriggerEnter2D is sent: OnTriggerStay2D and OnTriggerExit2D never are, and
            // two solid boxes that touch send no OnCollisionEnter2D, all of which Unity would
            // send.
            foreach (var (a, b) in enter) { Trigger(a, b); Trigger(b, a); }
        }

        static void Trigger(BoxCollider2D self, BoxCollider2D other)
        {
            if (self.destroyed || other.destroyed || !self.gameObject.activeInHierarchy) return;
            foreach (var c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) Send(b, "OnTriggerEnter2D", other);
        }

        internal static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var d = direction.normalized;
            var best = default(RaycastHit2D);
            float bt = float.MaxValue;
            foreach (var c in colliders)
            {
                if (c.destroyed || !c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.gameObject.activeInHierarchy) continue;
                var b = BoxOf(c);
                float t0 = 0, t1 = distance;
                if (!Slab(origin.x, d.x, b.x0, b.x1, ref t0, ref t1) || !Slab(origin.y, d.y, b.y0, b.y1, ref t0, ref t1)) continue;
                if (t0 < bt) { bt = t0; best = new RaycastHit2D { collider = c, distance = t0, point = origin + d * t0 }; }
            }
            return best;
        }

        static bool Slab(float o, float d, float lo, float hi, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-9f) return o >= lo && o <= hi;
            float a = (lo - o) / d, b = (hi - o) / d;
            if (a > b) { var s = a; a = b; b = s; }
            t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
            return t0 <= t1;
        }
    }
}
