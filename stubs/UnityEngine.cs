// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which
// can't run here: only the members that the scripts and the console example call. Engine.Frame
// plays the engine's frame loop; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Clones the object with its children and components, places it and wakes its behaviours.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be cloned here, and the rotation argument is ignored. Unity's
            // Instantiate takes any Object and applies the rotation.
            GameObject go = Clone((GameObject)(Object)original, null);
            go.transform.position = position;
            Wake(go);
            return (T)(Object)go;
        }

        static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject go = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            go.activeSelf = original.activeSelf;
            go.components.Clear();
            foreach (Component c in original.components)
            {
                go.components.Add(c.Copy(go));
            }
            go.transform = go.GetComponent<Transform>();
            go.transform.Attach(parent);
            foreach (Transform child in original.transform)
            {
                Clone(child.gameObject, go.transform);
            }
            return go;
        }

        static void Wake(GameObject go)
        {
            // Awake is called here on every clone, active or not, whereas Unity calls Awake only
            // once the object is active.
            foreach (Component c in go.components.ToArray())
            {
                (c as MonoBehaviour)?.Call("Awake");
            }
            foreach (Transform child in go.transform)
            {
                Wake(child.gameObject);
            }
        }

        // Removes the object at the end of the frame, or once t seconds of game time have passed.
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects can be destroyed here, since the cast fails for a component.
            // Unity's Destroy also removes a single component.
            Engine.destroys.Add((GameObject)obj, Time.time + t);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here. Unity also runs OnEnable or OnDisable on the object's
            // behaviours.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }

        // A RectTransform takes the place of the new object's Transform, as in Unity.
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            if (c is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            (c as MonoBehaviour)?.Call("Awake");
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Unity's copy of a prefab's component: the same field values on the new object.
        internal virtual Component Copy(GameObject go)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = go;
            return c;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // The engine finds Awake, Start and Update by name, private or not.
        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }

        internal override Component Copy(GameObject go)
        {
            MonoBehaviour b = (MonoBehaviour)base.Copy(go);
            b.started = false;
            return b;
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 position
        {
            // Parent positions are simply added here. Unity also applies the parents' rotation and
            // scale.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        // Keeps the world position, as Unity's SetParent does by default.
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            Attach(p);
            position = world;
        }

        internal void Attach(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string n)
        {
            // Only a direct child with exactly this name is found. Unity's Find also accepts a
            // path such as "a/b".
            return children.Find(c => c.gameObject.name == n);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        internal override Component Copy(GameObject go)
        {
            Transform t = (Transform)base.Copy(go);
            t.parent = null;
            t.children = new List<Transform>();
            return t;
        }
    }

    public class RectTransform : Transform
    {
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

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Vector2
    {
        public float x, y;

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2 { x = v.x, y = v.y }; }
    }

    public struct Quaternion
    {
        /// <summary>
        /// All four components are zero here, whereas Unity's identity rotation has w equal to 1.
        /// </summary>
        public static readonly Quaternion identity = new Quaternion();
    }

    public enum KeyCode
    {
        None
    }

    public class Rigidbody2D : Component
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        float startTime;
        // Seconds into the clip; Play starts it from the beginning.
        public float time => isPlaying ? Time.time - startTime : 0;

        public void Play()
        {
            // isPlaying never turns false here, since no clip is played. In Unity it does once the
            // clip ends.
            isPlaying = true;
            startTime = Time.time;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public class Sprite : Object
    {
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static bool held, wasHeld;

        // The example presses and releases the left button here.
        public static void SetMouseButton(bool down)
        {
            held = down;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && wasHeld && !held;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Resources
    {
        // A Sprite named path when Resources/<path>.png ships beside the program, else null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (systemTypeInstance == typeof(Sprite) && File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
            {
                return new Sprite { name = path };
            }
            return null;
        }
    }

    // The engine's frame loop, for the example that plays Unity's part.
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> running = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour b) running.Add(b);
                }
            }
            foreach (MonoBehaviour b in running)
            {
                if (b.started) continue;
                b.started = true;
                b.Call("Start");
            }
            foreach (MonoBehaviour b in running)
            {
                b.Call("Update");
            }
            DG.Tweening.DOTween.Step(deltaTime);
            Input.wasHeld = Input.held;
            foreach (KeyValuePair<GameObject, float> d in new List<KeyValuePair<GameObject, float>>(destroys))
            {
                if (d.Value > Time.time) continue;
                destroys.Remove(d.Key);
                d.Key.transform.Attach(null);
                Remove(d.Key);
            }
        }

        static void Remove(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                Remove(child.gameObject);
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            destroys.Clear();
            DG.Tweening.DOTween.tweens.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static Scene active;

        // The example registers how each scene's objects are built, as a scene file would hold them.
        public static void Register(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        // Ends every object of the current scene and builds the named one; a name never registered
        // fails, as a scene missing from Unity's build does.
        public static void LoadScene(string sceneName)
        {
            if (!builders.ContainsKey(sceneName))
            {
                throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            }
            Engine.Clear();
            active = new Scene { name = sceneName };
            // The scene is built at once, inside this call. Unity finishes a LoadScene in the next
            // frame.
            builders[sceneName]();
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
