/*
 * Stand-in for the Unity engine: objects, components and scripts. It is not Unity; it keeps the
 * scene's live objects in a list, and what the engine would show is written as one line to
 * standard output.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Objects whose removal waits for the clock, with the time it comes due.
        static readonly List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();

        /// <summary>
        /// Unity copies the original with all its components and applies the rotation; this copy is
        /// a bare object with only a Transform and the source's tag, and the rotation is ignored.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            Console.WriteLine("spawned " + copy.name + " at " + position);
            return copy;
        }

        /// <summary>
        /// Unity removes the object at the end of the frame, and removes a component when given
        /// one; here a GameObject leaves the scene at once and anything else is ignored.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (GameObject.live.Remove(obj as GameObject))
            {
                Console.WriteLine("removed " + obj.name);
            }
        }

        public static void Destroy(Object obj, float t)
        {
            due.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void RemoveDue()
        {
            foreach (var entry in due.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    due.Remove(entry);
                    Destroy(entry.Key);
                }
            }
        }

        /// <summary>
        /// Unity's string adds the type in brackets after the name; this gives the bare name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
        public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
        public Collider2D collider2D { get { return gameObject.collider2D; } }
        public GUIText guiText { get { return gameObject.guiText; } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (value != on)
                {
                    Console.WriteLine(gameObject.name + " " + GetType().Name + (value ? " on" : " off"));
                }
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class GameObject : Object
    {
        // The host's side: the scene's live objects, in the order they were made.
        public static readonly List<GameObject> live = new List<GameObject>();

        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public Collider2D collider2D { get { return (Collider2D)GetComponent(typeof(Collider2D)); } }
        public Rigidbody2D rigidbody2D { get { return (Rigidbody2D)GetComponent(typeof(Rigidbody2D)); } }
        public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

        public static GameObject Find(string name)
        {
            return live.Find(o => o.name == name);
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Calls the method of that name, with the value when it takes one, on each script here.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.FindAll(c => c is MonoBehaviour))
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var args = method?.GetParameters().Length > 0 ? new[] { value } : null;
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
