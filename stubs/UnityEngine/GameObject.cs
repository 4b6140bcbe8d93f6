// Stand-in for part of the Unity engine (UnityEngine.GameObject): components, activation,
// lookup by name or path, and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        private readonly Transform ownTransform;

        /// <summary>A new active root object; its transform is a RectTransform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            // This stub gives every new GameObject a RectTransform; in Unity, new GameObject(name)
            // gets a plain Transform.
            ownTransform = new RectTransform();
            Attach(ownTransform);
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = ownTransform.parentTransform;
                return active && !destroyed && (parent is null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (destroyed || active == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            active = value;
            Engine.ActiveStateChanged(this, wasActive);
        }

        /// <summary>Awake and OnEnable run at once on an active object, else when it becomes active.</summary>
        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Engine.Enable(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)FindComponent(typeof(T));
        }

        /// <summary>Itself first, then its children depth-first; inactive objects are skipped.</summary>
        public T GetComponentInChildren<T>()
        {
            return (T)(object)FindInChildren(this, typeof(T));
        }

        /// <summary>An active object by name (anywhere), or by a path "A/B/C" from a root named A.</summary>
        public static GameObject Find(string nameOrPath)
        {
            return Engine.FindObject(nameOrPath);
        }

        public void SendMessage(string methodName)
        {
            Engine.Send(this, methodName, false, null);
        }

        public void SendMessage(string methodName, object value)
        {
            Engine.Send(this, methodName, true, value);
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        private static Component FindInChildren(GameObject gameObject, Type type)
        {
            if (!gameObject.activeInHierarchy)
            {
                return null;
            }
            Component found = gameObject.FindComponent(type);
            if (!(found is null))
            {
                return found;
            }
            foreach (Transform child in gameObject.ownTransform.children)
            {
                found = FindInChildren(child.gameObject, type);
                if (!(found is null))
                {
                    return found;
                }
            }
            return null;
        }
    }
}
