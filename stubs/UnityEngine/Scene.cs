// Stand-in for the Unity engine's player loop: the scene's objects and the frame that calls the
// behaviours' messages by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static bool levelLoading;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>One frame: Start of the behaviours not yet started, then FixedUpdate and Update
        /// of all; what was destroyed or unloaded during it goes at its end.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
                if (started.Add(behaviour)) Send(behaviour, "Start");
            foreach (var behaviour in behaviours) Send(behaviour, "FixedUpdate");
            foreach (var behaviour in behaviours) Send(behaviour, "Update");
            EndFrame();
        }

        static void EndFrame()
        {
            foreach (var obj in destroyed)
            {
                if (obj is GameObject gameObject) objects.Remove(gameObject);
                else if (obj is Component component) component.gameObject.components.Remove(component);
            }
            destroyed.Clear();
            if (levelLoading) Clear();
        }

        /// <summary>Removes every object; statics stay.</summary>
        public static void Clear()
        {
            objects.Clear();
            started.Clear();
            destroyed.Clear();
            levelLoading = false;
        }

        /// <summary>Calls the named message on one component if it has it; an exception is printed
        /// as Unity logs it, and the caller goes on.</summary>
        public static void Send(Component target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, Instance, null, args.Select(a => a.GetType()).ToArray(), null);
            if (method == null) return;
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                var inner = e.InnerException;
                Debug.Log($"{target.GetType().Name}.{message}: {inner.GetType().Name}: {inner.Message}");
            }
        }
    }
}
