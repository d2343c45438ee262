// Stand-in for the Unity engine's Object, GameObject, Component, Behaviour and MonoBehaviour:
// objects live in the Scene, copies are made field by field, and destruction waits for the end of
// the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Unity clones any Object together with a game object's children; this stub takes only a
        /// GameObject, throws InvalidCastException for anything else, and copies each component
        /// field by field, so references to other objects are shared with the source.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (var component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Scene.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Unity throws when a tag that is not defined in the project is set; here any string is
        /// taken.
        /// </summary>
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public IEnumerable<Component> Components => components;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The first live object of the scene with exactly this name, or null.</summary>
        public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The public state that differs from a blank component of this kind, or "".</summary>
        public virtual string Describe()
        {
            var blank = Activator.CreateInstance(GetType());
            var parts = new List<string>();
            foreach (var member in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                if (member.DeclaringType == typeof(Component) || member.DeclaringType == typeof(Object)) continue;
                object mine, theirs;
                if (member is FieldInfo f) { mine = f.GetValue(this); theirs = f.GetValue(blank); }
                else if (member is PropertyInfo p && p.CanWrite && p.GetIndexParameters().Length == 0) { mine = p.GetValue(this); theirs = p.GetValue(blank); }
                else continue;
                if (!Equals(mine, theirs)) parts.Add(GetType().Name + "." + member.Name + "=" + mine);
            }
            return string.Join(" ", parts);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }
}
