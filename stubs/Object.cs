// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour). Not the engine: plain objects kept in one scene list that Host steps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        public static void Destroy(Object obj, float t = 0f) => Host.ScheduleDestroy(obj, t);

        /// <summary>A new GameObject named after the original, with its tag, at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            if (original is GameObject go) copy.tag = go.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf => active;

        /// <summary>Adds the object to the scene; typeof(RectTransform) among the types makes it a UI object.</summary>
        public GameObject(string name = "GameObject", params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (var type in types.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            Attach(component);
            Host.Call(component, "Awake");
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named method on every script of this object, as the engine delivers a message.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) Host.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Host.Active().FirstOrDefault(o => o.name == name);

        public static GameObject FindWithTag(string tag) => Host.Active().FirstOrDefault(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Active().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>() where T : class
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            var found = gameObject.components.OfType<T>().ToList();
            foreach (var child in transform.children) found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(c => c.behaviour == this && c.method == methodName);
    }
}
