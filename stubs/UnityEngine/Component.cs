// Stand-in for part of the Unity engine (UnityEngine.Component, UnityEngine.MonoBehaviour):
// components, coroutines, and the messages (Awake, OnEnable, Start, Update...) found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        internal override Object NameOwner
        {
            get { return owner; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>();
        }

        /// <summary>Instantiate: takes the stand-in's own data of a component of the same type.</summary>
        internal virtual void CopyFrom(Component source)
        {
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool enabledState;
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs the routine to its first yield at once; refused on an inactive object.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine is null)
            {
                throw new ArgumentNullException(nameof(routine));
            }
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartRoutine(this, routine);
        }
    }

    /// <summary>Finds a behaviour's message methods by name (private ones and base types' too).</summary>
    internal static class Messages
    {
        private static readonly Dictionary<Type, Dictionary<string, List<MethodInfo>>> cache =
            new Dictionary<Type, Dictionary<string, List<MethodInfo>>>();

        /// <summary>The method to call: with a value, one taking it, else one without parameters.</summary>
        internal static MethodInfo Find(Type type, string name, bool hasValue, object value)
        {
            List<MethodInfo> methods = Named(type, name);
            if (methods is null)
            {
                return null;
            }
            if (hasValue)
            {
                foreach (MethodInfo method in methods)
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length == 1 && Accepts(parameters[0].ParameterType, value))
                    {
                        return method;
                    }
                }
            }
            foreach (MethodInfo method in methods)
            {
                if (method.GetParameters().Length == 0)
                {
                    return method;
                }
            }
            return null;
        }

        /// <summary>Calls the method; an exception is logged, as Unity does, not thrown.</summary>
        internal static void Invoke(MonoBehaviour behaviour, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        private static bool Accepts(Type parameterType, object value)
        {
            if (value is null)
            {
                return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
            }
            return parameterType.IsInstanceOfType(value);
        }

        private static List<MethodInfo> Named(Type type, string name)
        {
            if (!cache.TryGetValue(type, out Dictionary<string, List<MethodInfo>> table))
            {
                table = new Dictionary<string, List<MethodInfo>>();
                const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance
                                           | BindingFlags.Public | BindingFlags.NonPublic;
                for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                {
                    foreach (MethodInfo method in t.GetMethods(flags))
                    {
                        if (method.IsGenericMethodDefinition)
                        {
                            continue;
                        }
                        if (!table.TryGetValue(method.Name, out List<MethodInfo> list))
                        {
                            list = new List<MethodInfo>();
                            table[method.Name] = list;
                        }
                        list.Add(method);
                    }
                }
                cache[type] = table;
            }
            return table.TryGetValue(name, out List<MethodInfo> found) ? found : null;
        }
    }
}
