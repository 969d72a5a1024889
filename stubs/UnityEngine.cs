// A plain stand-in for the Unity engine, which can't run here and is not rebuilt: only the members
// that src/ calls, and the host's side that the engine would drive (GameObject.SendMessage delivers
// a message by name; Time.Pass lets game time pass, so that waiting coroutines go on).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        internal bool destroyed;

        // As in the engine, a destroyed object counts as null.
        public static implicit operator bool(Object obj) {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// Destroys at once, so the object counts as null straight after this call; Unity defers
        /// destruction to the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj) {
            obj.destroyed = true;
            if (obj is Component component)
                component.gameObject.components.Remove(component);
            if (obj is GameObject gameObject) {
                gameObject.components.ForEach(c => c.destroyed = true);
                SceneManager.objects.Remove(gameObject);
            }
        }

        public static T FindObjectOfType<T>() where T : Object {
            foreach (var gameObject in SceneManager.objects)
                if (gameObject.activeInHierarchy && gameObject.GetComponent<T>() is T found)
                    return found;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject() {
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unity also sends OnDisable when an object goes inactive; this stub sends only OnEnable,
        /// and only to this object's own scripts, not to those of children that become active with
        /// it.
        /// </summary>
        public void SetActive(bool value) {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy)
                SendMessage("OnEnable");
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            return SceneManager.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        // The host's side: calls the named method, private ones too, on each script of this object.
        public void SendMessage(string methodName, object value = null) {
            foreach (var component in components.ToArray()) {
                var method = component.GetType().GetMethod(methodName, AnyMethod);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public bool CompareTag(string tag) {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(string methodName) {
            Time.Run(this, (IEnumerator)GetType().GetMethod(methodName, AnyMethod).Invoke(this, null));
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    // No sound device here: it records that it plays.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() {
            isPlaying = true;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        // Angles in degrees, turned about z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z) {
            double half = System.Math.PI / 360;
            double cx = System.Math.Cos(x * half), sx = System.Math.Sin(x * half);
            double cy = System.Math.Cos(y * half), sy = System.Math.Sin(y * half);
            double cz = System.Math.Cos(z * half), sz = System.Math.Sin(z * half);
            return new Quaternion {
                x = (float)(cy * sx * cz + sy * cx * sz),
                y = (float)(sy * cx * cz - cy * sx * sz),
                z = (float)(cy * cx * sz - sy * sx * cz),
                w = (float)(cy * cx * cz + sy * sx * sz)
            };
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        static float gameTime;
        static List<(MonoBehaviour owner, IEnumerator routine, float until)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

        // Runs a coroutine up to its next yield; a destroyed owner stops it.
        internal static void Run(MonoBehaviour owner, IEnumerator routine) {
            if (owner && routine.MoveNext())
                waiting.Add((owner, routine, gameTime + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // The host's side: lets this many seconds pass, game time moving at timeScale.
        public static void Pass(float seconds) {
            gameTime += seconds * timeScale;
            var due = waiting.Where(w => w.until <= gameTime).ToList();
            waiting.RemoveAll(due.Contains);
            due.ForEach(w => Run(w.owner, w.routine));
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Values live only in memory for this run, whereas Unity's PlayerPrefs keep them on disk
        /// between runs.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) {
            return ints.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static Scene active;

        public static Scene GetActiveScene() {
            return active;
        }

        // Unloads the objects of the scene before; the host builds the objects of the new one.
        public static void LoadScene(string sceneName) {
            objects.ToList().ForEach(Object.Destroy);
            active = new Scene { name = sceneName };
        }
    }
}
