// Stand-in for the Unity player loop: the one entry the host and the tests drive. It keeps the scene's objects,
// runs the lifecycle (found by reflection, private methods too, walking base types, cached per type), coroutines,
// invokes and the end-of-frame destroy queue. An exception from a game method is logged and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>Time.deltaTime of every frame, in seconds.</summary>
        public static float frameTime = 1f / 30f;

        /// <summary>The folder holding Resources/ (and the Application paths).</summary>
        public static string dataPath = AppContext.BaseDirectory;

        sealed class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }

        sealed class Doomed { public Object target; public float at; }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Doomed> doomed = new List<Doomed>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        const float Eps = 1e-5f;

        /// <summary>One frame: Start for new components, Update, invokes, coroutines, LateUpdate, then the destroys.</summary>
        public static void Frame()
        {
            Time.Advance(frameTime);
            List<MonoBehaviour> live = LiveBehaviours();
            foreach (MonoBehaviour b in live)
            {
                if (b.started || !b.awoken || b.destroyed || !b.isActiveAndEnabled) continue;
                b.started = true;
                if (Call(b, "Start", null) is IEnumerator routine) StartCoroutine(b, routine);
            }
            foreach (MonoBehaviour b in live)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "Update", null);
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour b in LiveBehaviours())
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "LateUpdate", null);
            RunDestroys();
        }

        /// <summary>Runs that many frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Destroys every object and clears the clock, timers, coroutines, loaded assets and PlayerPrefs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            doomed.Clear();
            Resources.Clear();
            PlayerPrefs.DeleteAll();
            Time.Reset();
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static GameObject[] SceneObjects() { return objects.ToArray(); }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var result = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components) if (c is MonoBehaviour b) result.Add(b);
            }
            return result;
        }

        // ---- lifecycle ----

        /// <summary>Brings a component's lifecycle up to date: Awake once its object is active, then OnEnable or
        /// OnDisable when its active-and-enabled state changed. Deactivation stops its coroutines.</summary>
        internal static void Refresh(Component c)
        {
            if (c.destroyed || c.owner == null || c.owner.asset || c is Transform) return;
            bool active = c.owner.activeInHierarchy;
            if (active && !c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake", null);
                if (c.destroyed) return;
                active = c.owner.activeInHierarchy;
            }
            bool shouldBeEnabled = active && c.awoken && !(c is Behaviour b && !b.enabled);
            if (shouldBeEnabled && !c.onEnabled) { c.onEnabled = true; Call(c, "OnEnable", null); }
            else if (!shouldBeEnabled && c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable", null); }
            if (!active && c is MonoBehaviour mb) StopCoroutines(mb);
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Refresh(c);
            foreach (Transform child in go.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        /// <summary>[0] the method of that name with no parameter, [1] the one with one parameter; private ones
        /// and those of base types too.</summary>
        static MethodInfo[] FindMethods(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
            found = new MethodInfo[2];
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    int paramCount = m.GetParameters().Length;
                    if (m.Name == name && !m.IsGenericMethodDefinition && paramCount < 2 && found[paramCount] == null) found[paramCount] = m;
                }
            methods[(type, name)] = found;
            return found;
        }

        static object Call(Component target, string name, object[] args)
        {
            MethodInfo m = FindMethods(target.GetType(), name)[args == null ? 0 : 1];
            return m == null ? null : Invoke(m, target, args);
        }

        static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return null; }
        }

        /// <summary>SendMessage to one component: the one-parameter method when a fitting value is given, else the
        /// parameterless one. False when the component has no method of that name.</summary>
        internal static bool CallMessage(Component c, string name, object value)
        {
            MethodInfo[] m = FindMethods(c.GetType(), name);
            Type paramType = m[1] == null ? null : m[1].GetParameters()[0].ParameterType;
            if (paramType != null && (value == null ? m[0] == null : paramType.IsInstanceOfType(value)))
            {
                object arg = value ?? (paramType.IsValueType ? Activator.CreateInstance(paramType) : null);
                Invoke(m[1], c, new[] { arg });
                return true;
            }
            if (m[0] != null) { Invoke(m[0], c, null); return true; }
            return false;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        /// <summary>Runs a coroutine until it waits (or ends).</summary>
        static void Step(Coroutine co)
        {
            co.waitFor = null;
            try
            {
                while (!co.done)
                {
                    IEnumerator top = co.stack.Peek();
                    if (!top.MoveNext())
                    {
                        co.stack.Pop();
                        co.done = co.stack.Count == 0;
                        continue;
                    }
                    object yielded = top.Current;
                    if (yielded is IEnumerator inner) { co.stack.Push(inner); continue; }
                    if (yielded is Coroutine other) { if (other.done) continue; co.waitFor = other; return; }
                    // Every other yielded value, null or any YieldInstruction alike, resumes the
                    // routine on the next frame. This differs from Unity, where timed instructions
                    // such as WaitForSeconds hold the coroutine for their span. Nothing here waits
                    // by time.
                    co.resumeFrame = Time.frameCount + 1;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                co.done = true;
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed) co.done = true;
                if (!co.done && co.ready) Step(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
                if (ReferenceEquals(co.owner, owner)) co.done = true;
        }

        // ---- invokes ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Exists(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv) || Time.time + Eps < inv.due) continue;
                if (inv.rate > 0f) inv.due += inv.rate;
                else invokes.Remove(inv);
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                MethodInfo m = FindMethods(inv.owner.GetType(), inv.method)[0];
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else Invoke(m, inv.owner, null);
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object target, float delay)
        {
            if ((object)target != null) doomed.Add(new Doomed { target = target, at = Time.time + delay });
        }

        static void RunDestroys()
        {
            for (int round = 0; round < 100; round++)
            {
                List<Doomed> due = doomed.FindAll(d => d.at <= Time.time + Eps);
                if (due.Count == 0) break;
                doomed.RemoveAll(due.Contains);
                foreach (Doomed d in due) DestroyNow(d.target);
            }
        }

        /// <summary>OnDisable then OnDestroy over the object and its children; then they are destroyed (equal to
        /// null) and the object is detached from its parent.</summary>
        internal static void DestroyNow(Object target)
        {
            if ((object)target == null || target.destroyed) return;
            if (target is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (target is Component comp)
            {
                End(new List<Component> { comp });
                comp.owner.Detach(comp);
                return;
            }
            if (!(target is GameObject go)) { target.destroyed = true; return; }
            var tree = new List<GameObject>();
            Gather(go, tree);
            var all = new List<Component>();
            foreach (GameObject g in tree) all.AddRange(g.components);
            End(all);
            foreach (GameObject g in tree) g.destroyed = true;
            go.transform.Link(null);
            objects.RemoveAll(g => g.destroyed);
        }

        static void End(List<Component> all)
        {
            foreach (Component c in all)
                if (c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable", null); }
            foreach (Component c in all)
                if (c.awoken && !c.destroyed) Call(c, "OnDestroy", null);
            foreach (Component c in all)
            {
                c.destroyed = true;
                if (c is MonoBehaviour b) { StopCoroutines(b); CancelInvoke(b, null); }
            }
        }

        static void Gather(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.children) Gather(child.gameObject, tree);
        }

        // ---- placeholders and Instantiate ----

        /// <summary>A blank prefab (an asset, outside the scene) standing for one that isn't shipped.</summary>
        internal static GameObject Placeholder(string name) { return new GameObject(name, true) { placeholder = true }; }

        internal static Transform PlaceholderChild(Transform parent, string name)
        {
            var go = new GameObject(name, parent.gameObject.asset) { placeholder = true };
            go.transform.SetParent(parent, false);
            return go.transform;
        }

        /// <summary>Deep copy of a GameObject (or a component's GameObject): hierarchy, components and their
        /// fields (references into the copied hierarchy point at the copies; delegates are not copied), named
        /// "(Clone)", then Awake/OnEnable on the active copies.</summary>
        internal static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> place)
        {
            if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if ((object)src == null)
            {
                Object copy = original.Copy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            root.name = src.name + "(Clone)";
            Transform t = root.transform;
            t.Link(parent);
            if (parent == null || worldStays)
            {
                t.position = src.transform.position;
                t.rotation = src.transform.rotation;
                if (parent == null) t.localScale = src.transform.lossyScale;
            }
            if (place != null) place(t);
            foreach (Object o in map.Values)
                if (o is GameObject g) { g.asset = false; Register(g); }
            RefreshTree(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, true) { placeholder = src.placeholder, layer = src.layer, tag = src.tag };
            go.active = src.active;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children) CopyTree(child.gameObject, map).transform.Link(go.transform);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).CopyEnabled(fb);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(to, Remap(f.GetValue(from), map));
        }

        /// <summary>Objects inside the copy map to their copies; arrays and lists are copied with their items mapped.</summary>
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is Array a && a.Rank == 1)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other reference value, such as an instance of a plain serializable class, is
            // returned as it is, so the copy shares that instance with the original. Unity's
            // Instantiate gives such a serialized class field its own separate copy.
            return v;
        }
    }
}
