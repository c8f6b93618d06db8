// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): only what the game's scripts and the example host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Scripts test objects as conditions, as in if(unlockAll).
        public static implicit operator bool(Object o) => o is not null;

        public static Object Instantiate(Object original)
        {
            var go = Original(original);
            return Instantiate(go, go.transform.position, go.transform.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Original(original).Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.AwakeTree(copy);
            return copy;
        }

        /// <summary>
        /// Only a GameObject can be copied here: a component passed in throws the same
        /// ArgumentException as null, whereas Unity copies the component's GameObject and returns
        /// the matching component.
        /// </summary>
        static GameObject Original(Object original) =>
            original as GameObject ?? throw new ArgumentException("The Object you want to instantiate is null.");

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in Host.ActiveObjects())
                if (go.GetComponent<T>() is T found) return found;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<Component> Components => components.ToArray();

        // A new object is a root of the scene that is open or being built.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.Roots.Add(transform);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Host.AwakeTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found) return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Host.AwakeTree(this);
            return c;
        }

        /// <summary>
        /// Compares the whole name only, whereas Unity's GameObject.Find also takes a
        /// slash-separated path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in Host.ActiveObjects())
                if (go.name == name) return go;
            return null;
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            if (parent != null) copy.transform.SetParent(parent);
            foreach (var c in components) copy.components.Add(c.CopyTo(copy));
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public sealed class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position;

        public Quaternion rotation;

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        internal IEnumerable<Transform> Children => children.ToArray();

        public void SetParent(Transform newParent)
        {
            (parent == null ? Host.Roots : parent.children).Remove(this);
            parent = newParent;
            (parent == null ? Host.Roots : parent.children).Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Host.Later(this, methodName, null, time);

        /// <summary>
        /// Returns nothing, unlike Unity, whose StartCoroutine returns a Coroutine that can be
        /// passed to StopCoroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        internal override Component CopyTo(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyTo(owner);
            c.awoken = c.started = false;
            return c;
        }
    }
}
