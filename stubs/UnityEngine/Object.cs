// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): the scene tree, active flags, destroy-then-null, Instantiate and coroutines, enough
// for the game's scripts to run headless under the host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name = "";
        public virtual string name { get { return _name; } set { _name = value; } }

        // Unity's null test: a destroyed object compares equal to null.
        static bool Dead(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (Dead(a) || Dead(b)) return Dead(a) && Dead(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return Cloner.Clone(original); }

        // Unity destroys at the end of the frame; until then the object still compares non-null.
        public static void Destroy(Object o)
        {
            if (!Dead(o)) Host.pending_Destroy.Add(o);
        }
        internal virtual void Destroy_Now() { destroyed = true; }

        // The object's root stays when the host loads another scene.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) { while (g.transform.parent != null) g = g.transform.parent.gameObject; g.kept = true; }
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;
        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject == null ? null : _gameObject.transform; } }
        public override string name { get { return _gameObject == null ? base.name : _gameObject.name; } set { if (_gameObject != null) _gameObject.name = value; } }
        internal override void Destroy_Now()
        {
            base.Destroy_Now();
            if (_gameObject != null) _gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            // Unity runs a coroutine up to its first yield at once.
            if (c.Step()) Host.coroutines.Add(c);
            return c;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active_Self = true;
        // A prefab: kept outside the scene (not listed, hit or run), only copied by Instantiate.
        internal bool asset, kept;
        public Transform transform { get; private set; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active_Self; } }
        public bool activeInHierarchy
        {
            get { return active_Self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool In_Scene
        {
            get
            {
                Transform t = transform;
                while (t.parent != null) t = t.parent;
                return !destroyed && !t.gameObject.asset;
            }
        }
        [Obsolete] public bool active { get { return activeInHierarchy; } }
        /// <summary>
        /// Only the flag is stored here, whereas Unity's SetActive also calls OnEnable or OnDisable
        /// on the object's scripts as the state changes.
        /// </summary>
        public void SetActive(bool value) { active_Self = value; }

        internal void Attach(Component c) { c._gameObject = this; components.Add(c); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            return c;
        }
        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }

        internal override void Destroy_Now()
        {
            if (destroyed) return;
            base.Destroy_Now();
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Destroy_Now();
            foreach (Component c in components.ToArray()) c.destroyed = true;
            components.Clear();
            transform.Set_Parent(null, false);
            Host.objects.Remove(this);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        // Moves on unless the current yield is a WWW still loading; false once finished.
        internal bool Step()
        {
            // A coroutine stops here once its owner is destroyed, but deactivating the owner's
            // object does not stop it as it would in Unity. Any yielded value other than a loading
            // WWW, such as a WaitForSeconds, lasts one Step here, where Unity waits for it.
            if (owner == null) return false;
            if (routine.Current is WWW w && !w.isDone) return true;
            return routine.MoveNext();
        }
    }

    /// <summary>
    /// An empty class, unlike Unity's AsyncOperation, which carries isDone and progress.
    /// </summary>
    public class AsyncOperation { }

    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public readonly float height; public SpaceAttribute(float height) { this.height = height; } }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
