// Stand-in for the Unity engine (UnityEngine), which these machines don't have: a plain
// replacement, not a rebuild. It holds only the types and members that the game's scripts use,
// plus Engine, the small host part with which the start and the tests register scenes, load them
// and advance time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        /// <summary>Copies the prefab and its children into the scene; references inside the prefab point at the copy's own parts.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored here, unlike Unity, which gives the copy that
            // rotation; only fields holding one object or an array of objects are pointed at the
            // copy's parts.
            var map = new Dictionary<Object, Object>();
            GameObject copy = Engine.Copy(original, map);
            copy.transform.position = position;
            foreach (Component c in map.Values.OfType<Component>())
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object own)) f.SetValue(c, own);
                    if (!(v is Object[] a)) continue;
                    var kopya = (Object[])a.Clone();
                    for (int i = 0; i < kopya.Length; i++)
                        if (kopya[i] != null && map.TryGetValue(kopya[i], out Object k)) kopya[i] = k;
                    f.SetValue(c, kopya);
                }
            }
            foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour>()) Engine.Wake(b);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Engine.Later(obj, null, t);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> parts = new List<Component>();
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes, unlike Unity, which also calls OnEnable or OnDisable and wakes a
        /// script at once; here a script first activated this way gets Awake and Start on the next
        /// frame.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake runs here, unlike Unity, which calls it at once on an active object;
            // Engine.Load wakes scripts only after the scene's builder has filled their fields.
            var c = new T { gameObject = this };
            parts.Add(c);
            return c;
        }
        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => parts.OfType<T>().ToArray();

        /// <summary>The object itself, then its active children, depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null && child.gameObject.active) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }
        /// <summary>
        /// Inactive children are included, unlike Unity's call without arguments, which skips them.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();
        Transform ust;
        public Transform parent
        {
            get => ust;
            set { ust?.children.Remove(this); ust = value; value?.children.Add(this); }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        /// <summary>Calls the named method after that much scaled game time.</summary>
        public void Invoke(string methodName, float time) => Engine.Later(this, methodName, time);

        internal void Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try { m.Invoke(this, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class CapsuleCollider : Collider { }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Both only print the clip's name, unlike Unity, which plays the sound.
        /// </summary>
        public void Play() => Console.WriteLine("sound: " + clip?.name);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip?.name);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
        /// <summary>
        /// Does nothing, unlike Unity, which sets the trigger for the animation state machine.
        /// </summary>
        public void SetTrigger(string name) { }
    }

    public class Material : Object { }
    public class Sprite : Object { }
    public class SkinnedMeshRenderer : Component
    {
        public Material material;
    }
    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying, enableEmission;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }
    public struct Quaternion
    {
        public static Quaternion identity => default;
    }
    public struct RaycastHit { }

    public static class Random
    {
        static readonly System.Random zar = new System.Random();
        /// <summary>Excludes max.</summary>
        public static int Range(int min, int max) => zar.Next(min, max);
    }

    /// <summary>Ints, floats and strings by key, in memory; a key never set reads 0, 0 or "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Application
    {
        /// <summary>The game's identifier in the store; the start sets it.</summary>
        public static string identifier = "";
        public static int loadedLevel => Engine.loaded;
        public static string loadedLevelName => Engine.names[Engine.loaded];
        public static void LoadLevel(string name) => Engine.pending = name;
        public static void LoadLevel(int index) => Engine.pending = Engine.names[index];
        /// <summary>
        /// Only prints the address, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("url: " + url);
    }

    /// <summary>
    /// The host part: scenes are registered by name with a builder, in build order; Run advances
    /// time frame by frame, with Invoke and Destroy on scaled game time.
    /// </summary>
    public static class Engine
    {
        public const float frame = 0.02f;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<string> names = new List<string>();
        static readonly List<Action> builders = new List<Action>();
        static readonly List<(double at, Object target, string method)> timers = new List<(double, Object, string)>();
        internal static int loaded = -1;
        internal static string pending;
        static double clock;

        public static IReadOnlyList<GameObject> Objects => scene;
        public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values;

        public static void Register(string name, Action build)
        {
            names.Add(name);
            builders.Add(build);
        }

        /// <summary>Takes the object and its children out of the scene: an asset for Instantiate.</summary>
        public static GameObject Prefab(GameObject g)
        {
            foreach (Transform t in g.GetComponentsInChildren<Transform>()) scene.Remove(t.gameObject);
            return g;
        }

        public static void Load(string name)
        {
            if (!names.Contains(name))
            {
                Console.WriteLine("scene not in the build: '" + name + "'");
                return;
            }
            scene.Clear();
            timers.Clear();
            loaded = names.IndexOf(name);
            builders[loaded]();
            Console.WriteLine("scene: " + name);
            List<MonoBehaviour> all = scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            all.ForEach(Wake);
            // The scene's first frame starts it before any input comes.
            all.Where(b => b.gameObject.activeInHierarchy).ToList().ForEach(Begin);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frame); i++) Frame();
        }

        /// <summary>Calls the method on every script of the object, as a message or an animation event does.</summary>
        public static void Send(GameObject g, string method, params object[] args)
        {
            foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) b.Call(method, args);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b.awake || !b.gameObject.activeInHierarchy) return;
            b.awake = true;
            b.Call("Awake");
        }

        static void Begin(MonoBehaviour b)
        {
            Wake(b);
            if (b.started) return;
            b.started = true;
            b.Call("Start");
        }

        internal static void Later(Object target, string method, float seconds) => timers.Add((clock + seconds, target, method));

        internal static GameObject Copy(GameObject g, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(g.name) { tag = g.tag, active = g.active };
            map[g] = copy;
            map[g.transform] = copy.transform;
            foreach (Component c in g.parts.Where(c => !(c is Transform)))
            {
                Component own = c.Clone();
                own.gameObject = copy;
                copy.parts.Add(own);
                map[c] = own;
            }
            foreach (Transform child in g.transform.children) Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        static void Frame()
        {
            clock += frame * Time.timeScale;
            foreach (var t in timers.Where(t => t.at <= clock + 1e-6).OrderBy(t => t.at).ToList())
            {
                timers.Remove(t);
                if (t.method != null && !t.target.destroyed) ((MonoBehaviour)t.target).Call(t.method);
                else if (t.method == null) Remove(t.target);
            }
            foreach (MonoBehaviour b in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
            {
                if (!b.enabled || b.destroyed) continue;
                Begin(b);
                b.Call("Update");
            }
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is Component c) c.gameObject.parts.Remove(c);
            if (!(target is GameObject g)) return;
            g.transform.parent = null;
            foreach (Component part in g.GetComponentsInChildren<Component>())
            {
                part.destroyed = true;
                scene.Remove(part.gameObject);
            }
        }
    }
}
