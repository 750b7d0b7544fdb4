// Stand-in for the Unity engine's scripting API, which can't be had here: objects, components and the
// parts of them that the scripts call. There is no physics solver and no renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        internal virtual bool Destroyed => destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.Destroyed;

        /// <summary>Clones the original's GameObject into the scene at position; returns the clone's part of the original's type.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            // The clone keeps the source's name, unlike Unity, which appends (Clone) to it.
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.components.Clear();
            foreach (Component part in source.components)
            {
                // Only the object's own components are copied, field by field, and its children
                // are not cloned, unlike Unity, which clones the whole hierarchy.
                var copy = (Component)part.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
            }
            clone.transform.parent = null;
            // The rotation argument is ignored here, unlike Unity, which gives the clone that
            // rotation.
            clone.transform.position = position;
            return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
        }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.doomed.Add((obj, Time.time + t));
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds first each type named by the [RequireComponent] of type that the object lacks.</summary>
        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>())
                foreach (Type needed in required.types)
                    if (!components.Any(needed.IsInstanceOfType))
                        AddComponent(needed);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method called methodName on each MonoBehaviour, with value where it takes a parameter.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A behaviour without the method is skipped silently, and so is a message that no
            // behaviour has. Unity's SendMessage instead logs an error by default when no
            // component has the method.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, methodName, value);
        }

        internal static object Call(MonoBehaviour behaviour, string methodName, object value = null)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !behaviour)
                return null;
            return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        internal override bool Destroyed => destroyed || gameObject.destroyed;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type[] types;

        public RequireComponent(Type requiredComponent) => types = new[] { requiredComponent };

        public RequireComponent(Type requiredComponent, Type requiredComponent2) => types = new[] { requiredComponent, requiredComponent2 };
    }

    /// <summary>No rotation or scale: a child keeps its offset from its parent, so it follows the parent's moves.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 offset;

        public Vector3 position
        {
            get => parentTransform ? parentTransform.position + offset : offset;
            set => offset = parentTransform ? value - parentTransform.position : value;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 kept = position;
                parentTransform = value;
                position = kept;
            }
        }

        public void Translate(Vector3 translation) => position += translation;

        public Vector3 InverseTransformPoint(Vector3 point) => point - position;

        public Vector3 InverseTransformDirection(Vector3 direction) => direction;
    }

    public enum ForceMode
    {
        Force,
        VelocityChange
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;
        public bool freezeRotation;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.Force ? force / mass * Time.deltaTime : force;
        }

        /// <summary>Without rotation, local axes are the world's.</summary>
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
    }

    public class Collider : Component
    {
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class CapsuleCollider : Collider
    {
    }

    /// <summary>Filled in by the host, which plays the physics solver's part.</summary>
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts = new ContactPoint[0];

        public Rigidbody rigidbody => collider.attachedRigidbody;
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider otherCollider;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
