// Stand-in for the Unity engine's player loop (not Unity's code): scene loading, the life cycle
// of behaviours, coroutines, Invoke and Destroy, one frame per call to Step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float due; }

        /// <summary>The build settings: scene name and the code that creates its objects, by build index.</summary>
        public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
        /// <summary>Runs after the behaviours each frame (tweens, main-thread scheduler).</summary>
        public static event Action Ticked;
        /// <summary>Raised by Reset, for systems that keep work across frames.</summary>
        public static event Action Cleared;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static bool building, quitRequested;
        internal static int frame, pendingScene = -1;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static bool QuitRequested => quitRequested;

        /// <summary>Keeps a game object out of the scene, as a prefab asset that Instantiate copies.</summary>
        public static T MakePrefab<T>(T original) where T : Component
        {
            foreach (var t in original.transform.Tree())
            {
                t.gameObject.prefab = true;
                objects.Remove(t.gameObject);
            }
            return original;
        }

        /// <summary>Unloads everything and forgets pending work; the next LoadScene starts afresh.</summary>
        public static void Reset()
        {
            Unload();
            destroyQueue.Clear();
            pendingScene = -1;
            quitRequested = false;
            Cleared?.Invoke();
        }

        /// <summary>One frame of deltaTime seconds.</summary>
        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            if (pendingScene >= 0) Load();
            foreach (var c in LiveComponents().ToArray())
                if (!c.started && Enabled(c)) { c.started = true; Call(c, "Start"); }
            foreach (var c in LiveComponents().ToArray())
                if (c.started && Enabled(c) && !c.destroyed) Call(c, "Update");
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && c.frame < frame && Ready(c)) Advance(c);
            foreach (var i in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(i);
                if (!i.owner.destroyed) Call(i.owner, i.method);
            }
            Ticked?.Invoke();
            foreach (var o in destroyQueue.ToArray()) DestroyNow(o as GameObject ?? ((Component)o).gameObject);
            destroyQueue.Clear();
        }

        internal static void LoadScene(int index) => pendingScene = index;

        static void Load()
        {
            Unload();
            var scene = Scenes[pendingScene];
            pendingScene = -1;
            building = true;
            try { scene.build(); }
            finally { building = false; }
            foreach (var o in objects.ToArray())
                foreach (var c in o.components.ToArray()) if (o.activeInHierarchy) WakeComponent(c);
        }

        static void Unload()
        {
            foreach (var o in objects.ToArray()) DestroyNow(o);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
        }

        static IEnumerable<Component> LiveComponents() =>
            objects.Where(o => o.activeInHierarchy && !o.destroyed).SelectMany(o => o.components);

        static bool Enabled(Component c) => !(c is Behaviour b) || b.enabled;

        /// <summary>Awake once, then OnEnable, for the object and its active children in order.</summary>
        internal static void Wake(GameObject go)
        {
            foreach (var t in go.transform.Tree().ToArray())
                foreach (var c in t.gameObject.components.ToArray()) if (t.gameObject.activeInHierarchy) WakeComponent(c);
        }

        internal static void WakeComponent(Component c)
        {
            if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            if (c.gameObject.activeInHierarchy && Enabled(c)) Call(c, "OnEnable");
        }

        /// <summary>OnDisable for the object and its children; their coroutines stop.</summary>
        internal static void Disable(GameObject go)
        {
            foreach (var t in go.transform.Tree().ToArray())
            {
                foreach (var c in t.gameObject.components.ToArray())
                    if (c.awoken && Enabled(c) && t.gameObject.activeSelf) Call(c, "OnDisable");
                coroutines.RemoveAll(r => r.owner.gameObject == t.gameObject);
            }
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.activeInHierarchy) Disable(go);
            foreach (var t in go.transform.Tree().ToArray())
            {
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
                objects.Remove(t.gameObject);
                invokes.RemoveAll(i => i.owner.gameObject == t.gameObject);
                coroutines.RemoveAll(r => r.owner.gameObject == t.gameObject);
            }
            go.transform.SetParent(null);
        }

        internal static bool Ready(Coroutine c) => c.routine.Current switch
        {
            WaitForSeconds _ => Time.time >= c.resumeAt,
            WaitUntil w => w.predicate(),
            _ => true,
        };

        internal static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { more = false; Console.Error.WriteLine(e); }
            if (!more) { coroutines.Remove(c); return; }
            c.frame = frame;
            if (c.routine.Current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
        }

        /// <summary>Calls a method without arguments by name, private ones and those of base classes too.
        /// As in Unity, an exception is logged and the frame goes on.</summary>
        internal static void Call(Component target, string name)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            try { method?.Invoke(target, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }
}
