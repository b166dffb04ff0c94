// A stand-in for the Unity engine: the frame loop that runs the scripts as Unity does, and what the host calls to
// build scenes, feed input and step frames. Each frame: Start for new components, FixedUpdate as many times as 0.02 s
// steps fit in the time so far (once in a frame of 0.02 s), the mouse messages to the object under the pointer,
// Update, the Invokes that are due, then the Destroys and a scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, the frame only ever sends Start, FixedUpdate, Update and the three mouse
    /// messages, plus any method named by Invoke; Awake, OnEnable, LateUpdate and OnDestroy are
    /// never called.
    /// </summary>
    public static class Engine
    {
        public const float step = 0.02f;
        public static double time, fixedTime;
        public static bool quit;
        public static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static GameObject pointed;
        internal static string nextScene;
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, double time)> invokes = new List<(MonoBehaviour, string, double)>();
        static GameObject lastPointed;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void LoadScene(string name)
        {
            objects.Clear();
            invokes.Clear();
            destroyed.Clear();
            pointed = lastPointed = null;
            nextScene = null;
            scenes[name]();
        }

        // Takes an object and its children out of the scene, as Unity keeps a prefab: only its copies run.
        public static void MakePrefab(GameObject prefab) => Remove(prefab);

        public static void Frame(float delta = step)
        {
            StartNew();
            for (; fixedTime <= time + 1e-6; fixedTime += step)
            {
                foreach (var b in Live()) Call(b, "FixedUpdate");
            }
            // The mouse messages go to whatever object the host put in pointed, while Unity
            // raycasts from the pointer and reaches only objects with a Collider.
            if (pointed != lastPointed)
            {
                Send(lastPointed, "OnMouseExit");
                Send(pointed, "OnMouseEnter");
                lastPointed = pointed;
            }
            if (Input.mouseDown) Send(pointed, "OnMouseDown");
            StartNew();
            foreach (var b in Live()) Call(b, "Update");
            var due = invokes.Where(i => i.time <= time + 1e-6).OrderBy(i => i.time).ToList();
            foreach (var i in due)
            {
                if (invokes.Remove(i)) Call(i.target, i.method);
            }
            foreach (var g in destroyed)
            {
                g.transform.parent?.children.Remove(g.transform);
                Remove(g);
            }
            destroyed.Clear();
            time += delta;
            if (nextScene != null) LoadScene(nextScene);
        }

        static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

        static List<MonoBehaviour> Live() => Behaviours().Where(b => b.started && b.enabled).ToList();

        static void StartNew()
        {
            List<MonoBehaviour> fresh;
            while ((fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (var b in fresh)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
        }

        static void Send(GameObject target, string message)
        {
            if (target == null || !objects.Contains(target)) return;
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, message);
        }

        static void Call(MonoBehaviour target, string method)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
            {
                methods[key] = info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            }
            info?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        static void Remove(GameObject g)
        {
            objects.Remove(g);
            invokes.RemoveAll(i => i.target.gameObject == g);
            foreach (var child in g.transform.children) Remove(child.gameObject);
        }

        // Copies an object with its children and components; fields that point into the original's hierarchy
        // point into the copy's.
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(original, null, map);
            foreach (var c in map.Values.OfType<MonoBehaviour>())
            {
                for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = f.GetValue(c);
                        if (value is Object o && map.TryGetValue(o, out var mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                        else if (value is Object[] array)
                        {
                            array = (Object[])array.Clone();
                            for (int i = 0; i < array.Length; i++)
                            {
                                if (array[i] != null && map.TryGetValue(array[i], out mapped)) array[i] = mapped;
                            }
                            f.SetValue(c, array);
                        }
                    }
                }
            }
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private ones included, and a copied list is
                // the same list as the original's. Unity's Instantiate copies only serialized
                // fields, and gives each array or list its own copy.
                var component = c.Copy();
                component.gameObject = copy;
                component.started = false;
                copy.components.Add(component);
                map[c] = component;
            }
            foreach (var child in original.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
