// A stand-in for the Unity engine: objects, their components and their places.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// The rotation is ignored, and only a GameObject can be copied here, while Unity applies
        /// the rotation and also copies a component's whole object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
        {
            var copy = Engine.Clone(original as GameObject);
            copy.name = original.name + "(Clone)";
            copy.transform.SetParent(parent);
            copy.transform.position = position;
            return copy as T;
        }

        /// <summary>
        /// Unity's Destroy also removes a single component; here anything other than a GameObject
        /// is left in place.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                Engine.destroyed.Add(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        // As in Unity, a new object is in the scene; the host takes prefabs out of it (Engine.MakePrefab).
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // Only parent offsets add up; Unity also applies the parents' rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent)
        {
            var keep = position;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            position = keep;
        }
    }
}
