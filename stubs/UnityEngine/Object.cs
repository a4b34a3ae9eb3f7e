// Stand-in for the Unity engine: objects, components, behaviours and coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// worldPositionStays is ignored, and the clone keeps the original's name, unlike Unity,
        /// which appends (Clone) to it.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            return original.Clone(parent);
        }

        /// <summary>
        /// Removes a GameObject with its children at once and ends their coroutines.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // A Component passed here is ignored, unlike Unity, which removes that component from
            // its object.
            if (obj is GameObject gameObject && !gameObject.destroyed)
            {
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == gameObject);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
            }
        }

        /// <summary>
        /// Passing a Component throws an InvalidCastException here, unlike Unity, which keeps that
        /// component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool destroyed;

        /// <summary>
        /// A new object is part of the scene; every object has a RectTransform, as UI objects do.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here; Unity would also call OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// No Awake or OnEnable is called here, unlike Unity's AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Copies this object, its components and its children under parent.
        /// </summary>
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.components.Clear();
            foreach (Component component in components)
            {
                copy.components.Add(component.CloneFor(copy));
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector2 localPosition;
        public Transform parent { get; private set; }
        internal List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>
        /// Only an exact direct child name matches here, unlike Unity, which also takes a path
        /// separated by slashes.
        /// </summary>
        public Transform Find(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.coroutines.Remove(routine);
        }

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
            copy.started = false;
            return copy;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double resumeAt;
        internal bool endOfFrame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}
