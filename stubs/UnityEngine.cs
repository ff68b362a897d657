// A plain stand-in for the Unity engine, which no registry serves. It holds only what MainScript
// and its host call, each doing its work for real, and Engine, which runs frames as the player
// loop does. There is no renderer and no sound device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum TouchPhase
    {
        Began,
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount
        {
            get { return Engine.touches.Length; }
        }

        public static Touch[] touches
        {
            get { return Engine.touches; }
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.deltaTime; }
        }

        /// <summary>Game time in seconds since the scene was loaded.</summary>
        public static float time
        {
            get { return (float)Engine.time; }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A position that follows its parent's: position is the parent's position plus localPosition.
    /// </summary>
    public class Transform
    {
        public Transform parent;
        public Vector3 localPosition;

        public Vector3 position
        {
            get { return this.parent == null ? this.localPosition : this.parent.position + this.localPosition; }
            set { this.localPosition = this.parent == null ? value : value - this.parent.position; }
        }

        public void Translate(float x, float y, float z)
        {
            this.localPosition = this.localPosition + new Vector3(x, y, z);
        }
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform = new Transform();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }

            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)this.components.Find(component => component is T);
        }

        /// <summary>
        /// Calls the method of that name on each component of this object; fails when none has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in this.components.ToArray())
            {
                received |= Engine.Call(component, methodName);
            }

            if (!received)
            {
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + this.name);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the routine at once up to its first yield; Engine resumes it when its wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(routine);
        }
    }

    /// <summary>
    /// A screen rectangle: its transform's position in viewport units plus pixelInset in pixels.
    /// </summary>
    public class GUITexture : Component
    {
        private const float screenWidth = 800f;
        private const float screenHeight = 480f;

        public Color color;
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition)
        {
            float left = this.transform.position.x * screenWidth + this.pixelInset.x;
            float bottom = this.transform.position.y * screenHeight + this.pixelInset.y;
            return screenPosition.x >= left && screenPosition.x < left + this.pixelInset.width &&
                screenPosition.y >= bottom && screenPosition.y < bottom + this.pixelInset.height;
        }
    }

    /// <summary>There is no sound device: Play prints what plays.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = true;
            Console.WriteLine("plays " + this.gameObject.name);
        }

        public void Stop()
        {
            this.isPlaying = false;
        }
    }

    /// <summary>
    /// The engine's part: runs frames as the player loop does, over the behaviours added since the
    /// last Clear.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static Touch[] touches = new Touch[0];
        internal static float deltaTime;
        internal static double time;
        private static readonly List<KeyValuePair<double, IEnumerator>> waiting = new List<KeyValuePair<double, IEnumerator>>();

        /// <summary>Starts a clean scene: no objects, no coroutines, game time 0.</summary>
        public static void Clear()
        {
            Engine.behaviours.Clear();
            Engine.waiting.Clear();
            Engine.touches = new Touch[0];
            Engine.deltaTime = 0f;
            Engine.time = 0d;
        }

        /// <summary>
        /// One frame: Start on behaviours that have not started, Update on all, then the coroutines
        /// whose wait is over.
        /// </summary>
        public static void Frame(float seconds, params Touch[] touches)
        {
            Engine.deltaTime = seconds;
            Engine.time += seconds;
            Engine.touches = touches;
            foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Engine.Call(behaviour, "Start");
                }
            }

            foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
            {
                Engine.Call(behaviour, "Update");
            }

            foreach (KeyValuePair<double, IEnumerator> routine in Engine.waiting.ToArray())
            {
                if (routine.Key <= Engine.time)
                {
                    Engine.waiting.Remove(routine);
                    Engine.Step(routine.Value);
                }
            }
        }

        /// <summary>Runs the given seconds of frames at 60 a second with no touch.</summary>
        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Round(seconds * 60f); frame > 0; frame--)
            {
                Engine.Frame(1f / 60f);
            }
        }

        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.waiting.Add(new KeyValuePair<double, IEnumerator>(Engine.time + ((WaitForSeconds)routine.Current).seconds, routine));
            }
        }

        internal static bool Call(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            if (method == null)
            {
                return false;
            }

            method.Invoke(target, null);
            return true;
        }
    }
}
