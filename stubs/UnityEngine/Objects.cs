// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RequireComponent): the members the game's scripts call, doing the work of
// a game loop through Engine.cs. It draws nothing and simulates no physics. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        public static void Destroy(Object obj) { if (obj != null) Engine.destroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object obj) => Engine.kept.Add(obj is Component c ? c.gameObject : (GameObject)obj);

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public sealed class GameObject : Object
    {
        /// <summary>
        /// This stub accepts any string as a tag, while Unity throws when a tag is set that is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal readonly HashSet<Type> destroyedTypes = new HashSet<Type>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Register(this);
        }

        public GameObject gameObject => this;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => Engine.Find(name);

        public void SetActive(bool value)
        {
            if (activeSelf && !value)
                foreach (var o in Engine.Subtree(this)) Engine.StopCoroutines(o);
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            // Engine components are part of what the scene holds; the game's own scripts are not.
            bool engineType = typeof(T).Namespace?.StartsWith("UnityEngine") == true || typeof(T) == typeof(tk2dButton);
            if (typeof(T) == typeof(Transform)) return transform as T;
            // Unlike Unity, which returns null, a missing component of an engine type (or
            // tk2dButton) is added here and returned. After one of that type has been destroyed on
            // the object, null comes back, so a scene that never listed it can still use it.
            return engineType && !destroyedTypes.Contains(typeof(T)) ? (T)(object)AddComponent(typeof(T)) : null;
        }

        internal T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => !c.destroyed && req.type.IsInstanceOfType(c))) AddComponent(req.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Unity's SendMessage by default reports an error when no script has the method; this stub
        /// calls nothing and stays silent.
        /// </summary>
        public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        internal T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(string methodName) =>
            Engine.Call(this, methodName, null) is IEnumerator routine ? Engine.StartCoroutine(this, routine, methodName) : null;

        /// <summary>Stops this script's coroutines that were started by that name.</summary>
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) =>
            Engine.invokes.Add((this, methodName, Engine.time + time - Engine.Epsilon));
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal double resumeAt;
        internal bool stopped;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>World position is the parent's world position plus the local one; parents' rotation and
    /// scale are not applied. Rotation is kept as local euler angles, for the tweens.</summary>
    public sealed class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        internal Vector3 localEulerAngles { get; set; }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }
    }
}
