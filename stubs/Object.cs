// Stand-in for the Unity engine: objects, components and scripts, only as far as the game's
// scripts use them. The engine itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool Alive => true;

        static bool IsNull(Object o) => (object)o == null || !o.Alive;

        // A destroyed object equals null and tests false, as in the engine.
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();

        // Takes effect at the end of the frame.
        public static void Destroy(GameObject o)
        {
            if (o) Scene.doomed.Add(o);
        }

        // Copies the object with its components' field values, and wakes the copy's scripts at once.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy also gets every component of the original except its Transform, with the
            // original's field values.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.localScale = original.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, including private and unserialized ones, and
                // references to the original or its components still point there; Unity copies
                // serialized fields and redirects such references to the copies.
                var clone = c.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (var script in copy.components.OfType<MonoBehaviour>().ToList()) Scene.Wake(script);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        /// <summary>
        /// A component dies only with its GameObject, and Destroy takes only a GameObject; Unity
        /// can destroy one component alone.
        /// </summary>
        internal override bool Alive => gameObject.Alive;
        internal virtual Component Copy() => (Component)MemberwiseClone();

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public Camera camera => gameObject.camera;

        // The stand-in keeps no hierarchy, so an object's children are the object alone.
        public T[] GetComponentsInChildren<T>() where T : Component => gameObject.components.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine_Auto(IEnumerator routine) => Scene.Resume(this, routine);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        internal override bool Alive => !destroyed;

        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            // Awake runs at the next Scene.Frame here, while Unity calls it inside AddComponent on
            // an active object.
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        // The component shortcuts add a plain component on first use.
        T Shortcut<T>() where T : Component => (T)GetComponent(typeof(T)) ?? AddComponent<T>();
        /// <summary>
        /// Unity's shortcut properties give null when the component is missing; these add one.
        /// </summary>
        public Renderer renderer => Shortcut<Renderer>();
        public AudioSource audio => Shortcut<AudioSource>();
        public Rigidbody rigidbody => Shortcut<Rigidbody>();
        public Collider collider => Shortcut<Collider>();
        public Camera camera => Shortcut<Camera>();

        public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);
        /// <summary>
        /// Any tag string works here and gives null when no object has it; Unity throws for a tag
        /// that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Scene.objects.FirstOrDefault(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(o => o.tag == tag).ToArray();

        // Calls the method of that name on every script of the object, with the value where the
        // method takes one; physics and the mouse reach the scripts this way.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently; Unity's default SendMessage logs an
            // error.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Scene.Call(script, methodName, value);
        }
    }

    public class Transform : Component
    {
        Quaternion _rotation = Quaternion.identity;

        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Quaternion rotation
        {
            get => _rotation;
            set => _rotation = value.normalized;
        }

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public void LookAt(Vector3 worldPosition)
        {
            var direction = worldPosition - position;
            if (direction.sqrMagnitude > 0) rotation = Quaternion.LookRotation(direction);
        }

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void Rotate(Vector3 eulerAngles, Space relativeTo) =>
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulerAngles) * rotation : rotation * Quaternion.Euler(eulerAngles);
    }

    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
