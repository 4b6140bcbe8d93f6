// Stand-in for part of the Unity engine (UnityEngine.Object): names, Instantiate, Destroy,
// FindObjectsOfType, and Unity's rule that a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private string storedName = string.Empty;
        internal bool destroyed;

        /// <summary>The object's name; a component's name is its GameObject's.</summary>
        public string name
        {
            get { return NameOwner.storedName; }
            set { NameOwner.storedName = value; }
        }

        internal virtual Object NameOwner
        {
            get { return this; }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Cloner.Copy(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Cloner.Copy(original, parent);
        }

        /// <summary>Destroys the object at the end of the current frame (the next one when called between frames).</summary>
        public static void Destroy(Object obj)
        {
            Engine.ScheduleDestroy(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.FindAll<T>();
        }

        public static bool operator ==(Object a, Object b)
        {
            if (a is null && b is null)
            {
                return true;
            }
            if (b is null)
            {
                return a.destroyed;
            }
            if (a is null)
            {
                return b.destroyed;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }
    }

    /// <summary>Copies a GameObject hierarchy for Instantiate.</summary>
    internal static class Cloner
    {
        private static readonly Assembly StandIn = typeof(Object).Assembly;

        internal static T Copy<T>(T original, Transform parent) where T : Object
        {
            if (original is null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (source is null && original is Component component)
            {
                source = component.gameObject;
            }
            if (source is null)
            {
                // This stub accepts only a GameObject or a Component; Unity can also instantiate
                // other Objects, such as a ScriptableObject, by copying that object itself.
                throw new ArgumentException("Only a GameObject or a Component can be instantiated.");
            }

            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                {
                    CopyData(from, (Component)pair.Value, map);
                }
            }
            if (!(parent is null))
            {
                copy.transform.Attach(parent);
            }
            if (copy.activeInHierarchy)
            {
                Engine.Activate(copy);
            }
            return (T)map[original];
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            copy.active = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    var fresh = (Component)Activator.CreateInstance(component.GetType(), true);
                    copy.Attach(fresh);
                    map[component] = fresh;
                }
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.Attach(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// The stand-in's own data, then the serialized fields of the user's types: public or
        /// [SerializeField], not [NonSerialized]; like Unity, not readonly ones nor delegates.
        /// </summary>
        private static void CopyData(Component from, Component to, Dictionary<Object, Object> map)
        {
            to.CopyFrom(from);
            for (Type type = from.GetType(); type != null && type.Assembly != StandIn; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance
                                                           | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                    bool excluded = field.IsDefined(typeof(NonSerializedAttribute), false) || field.IsInitOnly
                                    || typeof(Delegate).IsAssignableFrom(field.FieldType);
                    if (!serialized || excluded)
                    {
                        continue;
                    }
                    field.SetValue(to, Remap(field.GetValue(from), map));
                }
            }
        }

        /// <summary>A reference into the copied hierarchy becomes the copy's counterpart.</summary>
        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object counterpart) ? counterpart : value;
            }
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            Type type = value?.GetType();
            if (type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
                && typeof(Object).IsAssignableFrom(type.GetGenericArguments()[0]))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            // Any other reference, such as a List<int> or an instance of a serializable class, is
            // shared between original and copy here, while Unity's Instantiate serializes such
            // fields so the copy gets its own instance; a public field of a type Unity cannot
            // serialize, such as a Dictionary, is left at its default by Unity but gets the
            // original's reference in this stub.
            return value;
        }
    }
}
