// Stand-in for the Unity engine (not Unity's code): objects, game objects and components,
// as far as the scripts in src/ call them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Copy(original, null, t => { t.position = position; t.rotation = rotation; });

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Copy(original, parent, null);

        /// <summary>Clones the whole game object with its components and children, places it, then
        /// wakes it; returns the clone's match of the original.</summary>
        static T Copy<T>(T original, Transform parent, System.Action<Transform> place) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = Clone(source, parent, source.name + "(Clone)");
            place?.Invoke(clone.transform);
            if (clone.live) Engine.Wake(clone);
            if (original is GameObject) return (T)(Object)clone;
            return (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
        }

        static GameObject Clone(GameObject source, Transform parent, string name)
        {
            var clone = new GameObject(name);
            clone.activeSelf = source.activeSelf;
            var from = source.transform;
            clone.transform.SetParent(parent);
            clone.transform.localPosition = from.localPosition;
            clone.transform.localScale = from.localScale;
            clone.transform.rotation = from.rotation;
            foreach (var component in source.components.Skip(1))
            {
                // MemberwiseClone copies shallowly, so a list or array field is shared between
                // original and clone, and a field that points at the original's own components or
                // children still points there. Unity's Instantiate instead copies serialized
                // fields and redirects such references to the clone's own parts.
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.awoken = copy.started = false;
                clone.components.Add(copy);
            }
            foreach (var child in from.children.ToArray())
                Clone(child.gameObject, clone.transform, child.gameObject.name);
            return clone;
        }

        /// <summary>Destroys the object at the end of the frame; its Invokes and coroutines stop with it.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public class ScriptableObject : Object { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];
        internal bool live => !prefab && !destroyed && !Engine.building;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (live && activeInHierarchy) Engine.WakeComponent(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!live) return;
            if (!was && activeInHierarchy) Engine.Wake(this);
            else if (was && !activeInHierarchy) Engine.Disable(this);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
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
                if (awoken && gameObject.live && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Advance(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => Engine.coroutines.Remove(routine);

        /// <summary>Calls the named method, private ones too, after delay seconds of game time.</summary>
        public void Invoke(string methodName, float time) =>
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time });
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal int frame;
        internal float resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitUntil
    {
        internal readonly System.Func<bool> predicate;
        public WaitUntil(System.Func<bool> predicate) => this.predicate = predicate;
    }
}
