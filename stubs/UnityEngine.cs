// Stand-in for the Unity engine (UnityEngine): only the types and members that the game's scripts
// and the example host use. Objects, components and scenes live in memory; Engine.cs runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static void Destroy(Object obj) => Engine.destroyLater(obj);

        public static void DontDestroyOnLoad(Object target) => Engine.keepOnLoad(((target as Component)?.gameObject) ?? (GameObject)target);

        /// <summary>
        /// Copies the object's GameObject with its children and components. References that point
        /// inside the copied hierarchy point at the copies; the copy is a root at the same place.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : original as GameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = cloneTree(source, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = source.transform.position;
            foreach (Object made in copies.Values)
            {
                if (made is Component madeComponent && !(made is Transform))
                {
                    pointInside(madeComponent, copies);
                }
            }
            foreach (Object made in copies.Values)
            {
                if (made is MonoBehaviour behaviour)
                {
                    // Awake goes to every copied behaviour, even on inactive objects, whereas
                    // Unity holds Awake back until the object is first active.
                    Engine.sendMessage(behaviour, "Awake");
                }
            }
            return component != null ? (T)copies[component] : (T)(Object)copy;
        }

        static GameObject cloneTree(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name);
            copy.SetActive(source.activeSelf);
            copy.transform.localScale = source.transform.localScale;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component part in source.components)
            {
                if (part is Transform)
                {
                    continue;
                }
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // and shares lists and arrays with the original unless pointInside replaces them.
                // Unity copies only serialized fields and gives the copy its own lists and arrays.
                var made = (Component)part.MemberwiseClone();
                made.gameObject = copy;
                if (made is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
                copy.components.Add(made);
                copies[part] = made;
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Transform child = source.transform.GetChild(i);
                GameObject childCopy = cloneTree(child.gameObject, copies);
                childCopy.transform.SetParent(copy.transform);
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }

        static void pointInside(Component made, Dictionary<Object, Object> copies)
        {
            for (Type type = made.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(made);
                    if (value is Object target && copies.TryGetValue(target, out Object inside))
                    {
                        field.SetValue(made, inside);
                    }
                    else if (value is Object[] targets && Array.Exists(targets, t => t is object && copies.ContainsKey(t)))
                    {
                        var pointed = (Object[])targets.Clone();
                        for (int i = 0; i < pointed.Length; i++)
                        {
                            if (pointed[i] is object && copies.TryGetValue(pointed[i], out Object element))
                            {
                                pointed[i] = element;
                            }
                        }
                        field.SetValue(made, pointed);
                    }
                }
            }
        }

        static bool alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!alive(a) && !alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes; unlike Unity, no OnEnable, OnDisable or delayed Awake is sent.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (Component part in components)
            {
                if (part is T found && !part.destroyed)
                {
                    return found;
                }
            }
            return default;
        }

        public T[] GetComponents<T>() => components.FindAll(part => part is T && !part.destroyed).ConvertAll(part => (T)(object)part).ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            if (part is MonoBehaviour behaviour)
            {
                // Sent even when the object is inactive; Unity calls Awake there only once the
                // object becomes active.
                Engine.sendMessage(behaviour, "Awake");
            }
            return part;
        }

        /// <summary>
        /// The first active object of the open scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject found in Engine.activeObjects())
            {
                // Only an exact name matches; Unity's Find also accepts a path with slashes.
                if (found.name == name)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Parent scale is ignored and there is no rotation, so a child's world position is its
            // parent's plus its local offset. In Unity the parent's scale and rotation also apply
            // to the offset.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent => parentTransform;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Keeps the world position, as Unity does by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform is object)
            {
                parentTransform.children.Remove(this);
            }
            else
            {
                Engine.roots.Remove(gameObject);
            }
            parentTransform = newParent;
            if (newParent is object)
            {
                newParent.children.Add(this);
            }
            else
            {
                Engine.roots.Add(gameObject);
            }
            position = world;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.startRoutine(this, routine);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays by printing the clip's name: there is no sound device here.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("music: " + clip.name);

        /// <summary>
        /// volumeScale is ignored; only the clip's name is printed.
        /// </summary>
        public void PlayOneShot(AudioClip shot, float volumeScale) => Console.WriteLine("sound: " + shot.name);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public static class Time
    {
        /// <summary>
        /// Scales deltaTime, time, WaitForSeconds and tweens; 0 pauses them.
        /// </summary>
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }

    /// <summary>
    /// Integer preferences kept in a plain text file (key, tab, value a line), written on every set
    /// so that the next start sees them.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        public static void open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('\t');
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            var lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Seeded at each new game (Engine.reset), so the same input gives the same run.
    /// </summary>
    public static class Random
    {
        internal static System.Random generator = new System.Random(1);
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone;
        public float progress;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
