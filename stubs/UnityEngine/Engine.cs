// Stand-in for part of the Unity engine: Time, Input, Random, Debug, Application, and the
// frame loop that Unity itself would run (Engine: the stand-in's own API for the host and tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>The loop: frames, clicks, unloading the scene, and what the screen shows.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> pendingDestroys = new List<Object>();
        internal static long frame;
        internal static double time;
        internal static bool clicked;
        private static bool inStep;

        /// <summary>The first frame whose coroutine pass may resume a coroutine that yields now.</summary>
        internal static long NextFrame
        {
            get { return inStep ? frame + 1 : frame; }
        }

        /// <summary>One frame: Start, Update, coroutines, the frame's Destroys, then time moves on.</summary>
        public static void Step()
        {
            inStep = true;
            try
            {
                // 1. Start, once, for active behaviours not started yet.
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (!behaviour.started && IsRunning(behaviour))
                    {
                        behaviour.started = true;
                        Call(behaviour, "Start");
                    }
                }
                // 2. Update; objects made or activated during this pass wait for the next frame.
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (behaviour.started && IsRunning(behaviour))
                    {
                        Call(behaviour, "Update");
                    }
                }
                // 3. Coroutines due now; ones that yielded during this frame wait for the next.
                foreach (Coroutine coroutine in coroutines.ToArray())
                {
                    if (coroutine.IsDue && !coroutine.owner.destroyed)
                    {
                        coroutine.Resume();
                    }
                }
                coroutines.RemoveAll(coroutine => coroutine.finished);
                // 4. The frame's Destroys (and those that they cause).
                while (pendingDestroys.Count > 0)
                {
                    Object[] batch = pendingDestroys.ToArray();
                    pendingDestroys.Clear();
                    foreach (Object obj in batch)
                    {
                        DestroyNow(obj);
                    }
                }
            }
            finally
            {
                // 5. Time moves on; the click was this frame's only.
                inStep = false;
                frame++;
                time += Time.deltaTime;
                clicked = false;
            }
        }

        /// <summary>Steps for round(seconds / deltaTime) frames.</summary>
        public static void Run(float seconds)
        {
            long frames = (long)Math.Round(seconds / Time.deltaTime);
            for (long i = 0; i < frames; i++)
            {
                Step();
            }
        }

        /// <summary>A mouse click: Input.GetMouseButtonDown(0) is true during the next Step only.</summary>
        public static void Click()
        {
            clicked = true;
        }

        /// <summary>Destroys every object at once and forgets pending coroutines and destroys.</summary>
        public static void Unload()
        {
            foreach (GameObject root in Roots().ToArray())
            {
                if (!root.destroyed)
                {
                    DestroyNow(root);
                }
            }
            foreach (GameObject left in objects.ToArray())
            {
                MarkDestroyed(left);
            }
            foreach (Coroutine coroutine in coroutines)
            {
                coroutine.Stop();
            }
            coroutines.Clear();
            pendingDestroys.Clear();
            objects.Clear();
            behaviours.Clear();
            clicked = false;
        }

        /// <summary>
        /// The screen: "path: text" for every visible Text with a text, in hierarchy order,
        /// with " &lt;#RRGGBB&gt;" when its color is not white.
        /// </summary>
        public static List<string> Describe()
        {
            var lines = new List<string>();
            foreach (GameObject root in Roots())
            {
                DescribeTree(root, root.name, lines);
            }
            return lines;
        }

        private static void DescribeTree(GameObject gameObject, string path, List<string> lines)
        {
            Vector3 scale = gameObject.transform.localScale;
            if (!gameObject.activeSelf || scale.x == 0f || scale.y == 0f)
            {
                return;
            }
            foreach (Component component in gameObject.components)
            {
                if (component is CanvasGroup group && group.alpha <= 0f)
                {
                    return;
                }
            }
            foreach (Component component in gameObject.components)
            {
                if (component is Text text && !string.IsNullOrEmpty(text.text))
                {
                    Color c = text.color;
                    bool white = c.r == 1f && c.g == 1f && c.b == 1f && c.a == 1f;
                    lines.Add(path + ": " + text.text + (white ? "" : " <#" + Hex(c.r) + Hex(c.g) + Hex(c.b) + ">"));
                }
            }
            foreach (Transform child in gameObject.transform.children)
            {
                DescribeTree(child.gameObject, path + "/" + child.name, lines);
            }
        }

        private static string Hex(float channel)
        {
            int value = (int)Math.Round(Math.Clamp(channel, 0f, 1f) * 255f);
            return value.ToString("X2", CultureInfo.InvariantCulture);
        }

        private static bool IsRunning(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabledState && behaviour.gameObject.activeInHierarchy;
        }

        // ---- Objects: the hierarchy, activation and destruction ----

        /// <summary>The roots in creation order.</summary>
        internal static List<GameObject> Roots()
        {
            return objects.FindAll(gameObject => gameObject.transform.parentTransform is null);
        }

        /// <summary>Every object, roots in creation order, depth-first.</summary>
        private static List<GameObject> Hierarchy()
        {
            var all = new List<GameObject>();
            foreach (GameObject root in Roots())
            {
                AddTree(root, all);
            }
            return all;
        }

        private static void AddTree(GameObject gameObject, List<GameObject> all)
        {
            all.Add(gameObject);
            foreach (Transform child in gameObject.transform.children)
            {
                AddTree(child.gameObject, all);
            }
        }

        internal static GameObject FindObject(string path)
        {
            if (path.Contains('/'))
            {
                string[] parts = path.Split('/', 2);
                foreach (GameObject root in Roots())
                {
                    if (root.name == parts[0])
                    {
                        Transform found = root.transform.Find(parts[1]);
                        if (!(found is null) && found.gameObject.activeInHierarchy)
                        {
                            return found.gameObject;
                        }
                    }
                }
                return null;
            }
            foreach (GameObject gameObject in Hierarchy())
            {
                if (gameObject.name == path && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }

        internal static T[] FindAll<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject gameObject in Hierarchy())
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (gameObject is T itself)
                {
                    found.Add(itself);
                }
                foreach (Component component in gameObject.components)
                {
                    if (component is T match)
                    {
                        found.Add(match);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>After a SetActive or SetParent: runs Awake/OnEnable or OnDisable where the state changed.</summary>
        internal static void ActiveStateChanged(GameObject gameObject, bool wasActive)
        {
            bool isActive = gameObject.activeInHierarchy;
            if (!wasActive && isActive)
            {
                Activate(gameObject);
            }
            else if (wasActive && !isActive)
            {
                Deactivate(gameObject);
            }
        }

        /// <summary>The object became active in the hierarchy: Awake (once) then OnEnable, depth-first.</summary>
        internal static void Activate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (!gameObject.activeInHierarchy)
                {
                    return;
                }
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    Enable(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (!gameObject.activeInHierarchy)
                {
                    return;
                }
                if (child.gameObject.activeSelf && !child.gameObject.destroyed)
                {
                    Activate(child.gameObject);
                }
            }
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            if (!behaviour.enabledState && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.enabledState = true;
                Call(behaviour, "OnEnable");
            }
        }

        /// <summary>The object became inactive in the hierarchy: its coroutines stop, OnDisable.</summary>
        internal static void Deactivate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Disable(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        private static void Disable(MonoBehaviour behaviour)
        {
            StopCoroutines(behaviour);
            if (behaviour.enabledState)
            {
                behaviour.enabledState = false;
                Call(behaviour, "OnDisable");
            }
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (!(obj is null))
            {
                pendingDestroys.Add(obj);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            // This stub sends no OnDestroy message when a GameObject or MonoBehaviour is
            // destroyed, here or through Unload, unlike Unity, which calls OnDestroy on each
            // behaviour that had awoken.
            if (obj is GameObject gameObject)
            {
                if (gameObject.activeInHierarchy)
                {
                    Deactivate(gameObject);
                }
                gameObject.transform.Attach(null);
                MarkDestroyed(gameObject);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component component)
            {
                if (component is MonoBehaviour behaviour)
                {
                    Disable(behaviour);
                    behaviours.Remove(behaviour);
                }
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
                if (component is MonoBehaviour behaviour)
                {
                    StopCoroutines(behaviour);
                    behaviours.Remove(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                MarkDestroyed(child.gameObject);
            }
        }

        // ---- Coroutines and messages ----

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            owner.coroutines.RemoveAll(other => other.finished);
            owner.coroutines.Add(coroutine);
            coroutines.Add(coroutine);
            coroutine.Resume();
            return coroutine;
        }

        private static void StopCoroutines(MonoBehaviour behaviour)
        {
            foreach (Coroutine coroutine in behaviour.coroutines)
            {
                coroutine.Stop();
            }
            behaviour.coroutines.Clear();
        }

        private static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = Messages.Find(behaviour.GetType(), message, false, null);
            if (method != null)
            {
                Messages.Invoke(behaviour, method, null);
            }
        }

        internal static void Send(GameObject gameObject, string methodName, bool hasValue, object value)
        {
            bool received = false;
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    MethodInfo method = Messages.Find(behaviour.GetType(), methodName, hasValue, value);
                    if (method != null)
                    {
                        received = true;
                        object[] arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
                        Messages.Invoke(behaviour, method, arguments);
                    }
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public static class Time
    {
        /// <summary>Fixed: every frame lasts 0.02 s of game time.</summary>
        public static float deltaTime
        {
            // Always 0.02 in this stub, so every frame advances game time by the same amount; in
            // Unity, deltaTime is the measured length of the previous frame and varies from frame
            // to frame.
            get { return 0.02f; }
        }
    }

    public static class Input
    {
        /// <summary>True during the frame after the host delivered a click (button 0 only).</summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Engine.clicked;
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        /// <summary>From 0 (inclusive) to 1.</summary>
        public static float value
        {
            // NextDouble never returns 1, so this stub's value lies in [0, 1); Unity's
            // Random.value is inclusive of 1.
            get { return (float)generator.NextDouble(); }
        }

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>From min (inclusive) to maxExclusive; min when maxExclusive is not above it.</summary>
        public static int Range(int min, int maxExclusive)
        {
            return maxExclusive <= min ? min : generator.Next(min, maxExclusive);
        }

    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        /// <summary>No browser here: prints the address.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }
}
