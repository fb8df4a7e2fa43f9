// A plain stand-in for the Unity engine, which these machines lack: not Unity, only the members that
// the project's scripts, its example and its tests call. Engine.Frame plays the engine's frame:
// Start once before a behaviour's first Update, Update, then the coroutines that yielded.
// There is no rotation (Space.Self moves as Space.World), no rendering, no XR and no scene file:
// LoadScene hands the scene's name to SceneManager.sceneBuilder, which builds the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity overloads == so a destroyed object equals null; this stub does not, so a held
    /// reference to a destroyed object stays non-null.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Unity destroys after the current Update loop and accepts components; this stub removes
        /// the object from live at once, and a component fails the cast.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            GameObject.live.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keep = true;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            Translate(translation);
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message ?? "Null");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            if (routine.MoveNext())
            {
                Engine.coroutines.Add(coroutine);
            }
            return coroutine;
        }

        internal void Call(string method)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool keep;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public Transform transform { get; }

        public static GameObject Find(string name)
        {
            return live.Find(gameObject => gameObject.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }
    }

#pragma warning disable CS0660, CS0661 // == and != as in Unity, without Equals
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

        public static Vector3 forward
        {
            get { return new Vector3(0f, 0f, 1f); }
        }

        /// <summary>
        /// Unity gives a zero vector for a near-zero length; this stub divides by it, so a zero
        /// vector gives NaN.
        /// </summary>
        public Vector3 normalized
        {
            get { return this * (1f / Magnitude(this)); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return Magnitude(a - b) < 1e-5f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = Magnitude(toTarget);
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return current + toTarget * (maxDistanceDelta / distance);
        }

        static float Magnitude(Vector3 v)
        {
            return (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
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

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    // Not Unity's: the frame that the engine runs.
    public static class Engine
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<Coroutine> yielded = coroutines.ToList();
            List<MonoBehaviour> behaviours = GameObject.live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && !b.gameObject.destroyed))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.gameObject.destroyed))
            {
                behaviour.Call("Update");
            }
            foreach (Coroutine coroutine in yielded)
            {
                if (coroutine.owner.gameObject.destroyed || !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Not Unity's: builds the scene of the given name, as its scene file would.
        public static Action<string> sceneBuilder;

        /// <summary>
        /// Unity loads on the next frame; this stub swaps the scene at once, inside the caller's
        /// Update or coroutine step.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in GameObject.live.Where(o => !o.keep).ToList())
            {
                Object.Destroy(gameObject);
            }
            sceneBuilder?.Invoke(sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Image starts opaque white; here color starts as all zeros, transparent black.
    /// </summary>
    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.XR
{
    public static class XRSettings
    {
        public static float renderViewportScale;
    }
}
