// A plain stand-in for the Unity engine, written for this project: not Unity.
// The scene's objects, their components and scripts, and the frame that Unity runs over them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // A copy of the object and of its components, fields as they are, put into the scene at the position.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { tag = original.tag };
            foreach (var component in original.components.Skip(1))
                copy.components.Add(component.CopyTo(copy));
            copy.transform.position = position;
            Engine.Objects.Add(copy);
            return copy;
        }

        // The object leaves the scene at the end of the frame, or t seconds of game time later.
        public static void Destroy(GameObject obj, float t = 0f)
        {
            obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal float destroyAt = float.PositiveInfinity;

        public GameObject()
        {
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class MonoBehaviour : Component
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;
        List<Repeating> repeating = new List<Repeating>();

        class Repeating
        {
            public string methodName;
            public float next, period;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            repeating.Add(new Repeating { methodName = methodName, next = Time.time + time, period = repeatRate });
        }

        public static void print(object message) => Engine.Printed.Add(message.ToString());

        // A message goes to the method of that name, private or public; a script without one is skipped.
        internal void Send(string message, params object[] args)
        {
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal void InvokeDue()
        {
            foreach (var call in repeating)
                while (call.next <= Time.time)
                {
                    Send(call.methodName);
                    call.next += call.period;
                }
        }

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            copy.repeating = new List<Repeating>();
            return copy;
        }
    }

    // What the host of the game calls: it builds the scenes into Objects and runs the frames.
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<string> Labels = new List<string>();
        public static readonly List<string> Printed = new List<string>();
        public static bool QuitCalled;
        internal static string sceneToLoad;
        static bool mouseReleased;

        // The left mouse button is released before the next frame.
        public static void ReleaseMouseButton() => mouseReleased = true;

        // Runs one frame; returns the name of the scene that the host is to build now, or null.
        public static string Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.seconds += deltaTime;
            Input.mouseButtonUp = mouseReleased;
            mouseReleased = false;
            Labels.Clear();
            Printed.Clear();
            var scripts = Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            Physics2D.Step(deltaTime);
            scripts.ForEach(s => s.Send("Update"));
            scripts.ForEach(s => s.InvokeDue());
            scripts.ForEach(s => s.Send("OnGUI"));
            Objects.RemoveAll(o => o.destroyAt <= Time.time);
            var scene = sceneToLoad;
            sceneToLoad = null;
            if (scene != null)
                Objects.Clear();
            return scene;
        }

        internal static void Send(GameObject to, string message, object arg)
        {
            foreach (var script in to.components.OfType<MonoBehaviour>())
                script.Send(message, arg);
        }
    }
}
