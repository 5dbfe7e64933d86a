// A plain stand-in for the Unity engine: only the members that src/, example/ and tests/ call; no physics, rendering or sound.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public class GameObject
    {
        /// <summary>
        /// The loaded scene's objects; a new object joins it.
        /// </summary>
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new List<Component>();
        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }
        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public void SetActive(bool value) => activeSelf = value;
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 position
        {
            // Adds the parent's position only; Unity also applies the parent's rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool simulated = true;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
        public int plays;
        public void Play() => plays++;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.scene.Find(o => o.GetComponent<Camera>() != null)?.GetComponent<Camera>();
        /// <summary>
        /// Subtracts the camera position only, unlike Unity, which projects the point into pixel
        /// coordinates.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => position - transform.position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position + transform.position;
    }

    public static class Input
    {
        public static bool held, down;
        public static Vector3 mousePosition;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>
        /// NextSingle stays below 1, so maxInclusive is never returned, unlike Unity's float Range,
        /// which can return it.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * random.NextSingle();
    }

    public static class Application
    {
        public static bool quitting;
        /// <summary>
        /// Only sets a flag, while Unity closes the running player.
        /// </summary>
        public static void Quit() => quitting = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene to build before the next frame.
        /// </summary>
        public static string loading;
        public static void LoadScene(string sceneName)
        {
            // Empties the object list at once and leaves building to the caller; Unity completes
            // the load in a later frame.
            GameObject.scene.Clear();
            loading = sceneName;
        }
    }
}
