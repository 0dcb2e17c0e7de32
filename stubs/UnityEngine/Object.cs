// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour), written from what the game's scripts call. Messages, coroutines and scenes are
// run by Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool dontDestroy;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        internal virtual bool Dead => destroyed;

        public static void Destroy(Object obj) => Host.Doom(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is Component c) c.gameObject.dontDestroy = true;
            else target.dontDestroy = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var o in Host.objects)
                if (!o.Dead && o.activeInHierarchy)
                    foreach (var c in o.components)
                        if (type.IsInstanceOfType(c) && !c.Dead) return c;
            return null;
        }

        // A destroyed object compares equal to null and converts to false, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.Dead, bNull = b is null || b.Dead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !(o is null) && !o.Dead;

        public override bool Equals(object other) => other is Object o ? this == o : other is null && Dead;

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only the name here, while Unity's form adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfValue = true;

        /// <summary>
        /// Any string is accepted here, while Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy =>
            activeSelfValue && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public bool active { get => activeInHierarchy; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            if (value) Host.Enable(this);
            else Host.Disable(this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in components)
                if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !Host.building && activeInHierarchy) Host.Wake(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.Dead) Host.Call(mb, methodName, value);
        }

        /// <summary>
        /// An undefined tag gives null here, where Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (var o in Host.objects)
                if (!o.Dead && o.tag == tag && o.activeInHierarchy) return o;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool Dead => destroyed || gameObject is null || gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;

        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    Host.Call(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<(string name, float at)> invokes = new List<(string, float)>();
        internal readonly List<Host.Routine> routines = new List<Host.Routine>();

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));

        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.name == methodName);

        /// <summary>
        /// Returns nothing here, while Unity returns a Coroutine that StopCoroutine can take.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }
}
