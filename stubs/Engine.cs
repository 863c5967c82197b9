/*
 * Stand-in for the Unity engine: objects, components and the player loop (wake, Start, Update,
 * coroutines, OnGUI, scene loads) that the game's scripts rely on. Engine is the host's handle:
 * the player hands it the build list, runs the frames and reads the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static IList<(string name, Action build)> buildList;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static int? pending;
        internal static bool loading;

        public static string scene { get; private set; }
        public static event Action<string> sceneLoaded;
        public static IEnumerable<GameObject> sceneObjects => objects.Where(o => o.activeInHierarchy).ToArray();

        /// <summary>Takes the build list, as the build settings give it, and loads one of its scenes.</summary>
        public static void Start(IList<(string name, Action build)> scenes, string first)
        {
            buildList = scenes;
            LoadNow(IndexOf(first));
        }

        /// <summary>A prefab: an object that is not in the scene until Instantiate clones it.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Runs a script's code as the engine does: an exception is logged and play goes on.</summary>
        public static void Run(Action code)
        {
            try { code(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Only Awake, Start, Update and OnGUI are ever called in this stub. Unity also calls
        /// OnEnable, OnDisable, OnDestroy, LateUpdate and others.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r) || r.frame == frame) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.wait > 0.0001f && (r.wait -= deltaTime) > 0.0001f) continue;
                Step(r);
            }
            GUI.color = Color.white;
            GUI.depth = 0;
            GUI.drawn.Clear();
            // This stub calls OnGUI once per frame. Unity calls it at least twice per frame
            // (layout and repaint) plus once per input event, so work done per OnGUI call, such as
            // the fades moving alpha by Time.deltaTime, runs less often here.
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, "OnGUI");
            foreach (AudioSource a in Object.FindObjectsOfType<AudioSource>()) a.Advance(deltaTime);
            if (pending != null) LoadNow(pending.Value);
        }

        internal static void Load(string name) { pending = IndexOf(name); }
        internal static void Load(int index) { pending = index; }

        static int IndexOf(string name)
        {
            for (int i = 0; i < buildList.Count; i++)
                if (buildList[i].name == name) return i;
            throw new ArgumentException("Scene '" + name + "' is not in the build list");
        }

        static void LoadNow(int index)
        {
            pending = null;
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            objects.Clear();
            routines.Clear();
            scene = buildList[index].name;
            loading = true;
            try { buildList[index].build(); }
            finally { loading = false; }
            // Here sceneLoaded fires before any Awake of the new scene. Unity raises it after the
            // scene's Awake and OnEnable calls and before Start.
            sceneLoaded?.Invoke(scene);
            foreach (GameObject o in objects.ToArray()) Wake(o, false);
        }

        /// <summary>Awake for each component of an active object that has not woken yet.</summary>
        internal static void Wake(GameObject o, bool children)
        {
            if (loading || !o.inScene || !o.activeInHierarchy) return;
            foreach (Component c in o.components.ToArray())
                if (!c.awoken && o.activeInHierarchy) { c.awoken = true; Call(c, "Awake"); }
            if (children)
                foreach (Transform t in o.transform.children.ToArray()) Wake(t.gameObject, true);
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

        static bool Live(MonoBehaviour b) => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;

        static void Call(Component c, string name)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
                methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) Run(() => m.Invoke(c, null));
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Routine r = new Routine { owner = owner, routine = routine, frame = frame };
            routines.Add(r);
            Step(r);
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        static void Step(Routine r)
        {
            bool more = false;
            Run(() => more = r.routine.MoveNext());
            if (!more) { routines.Remove(r); return; }
            r.wait = r.routine.Current is WaitForSeconds w ? w.seconds : 0f;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int frame;
            public float wait;
        }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = ((GameObject)original).Clone();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Wake(clone, true);
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        bool active = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            if (inScene) Engine.objects.Add(this);
            // In this stub every object gets a RectTransform. In Unity, a plain new GameObject
            // gets a Transform.
            AddComponent<RectTransform>();
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.Wake(this, true);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this, false);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return new T[0];
            return GetComponents<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// This copies only the object's own components, not its children, and gives the clone a
        /// fresh transform. Unity's Instantiate clones the whole hierarchy.
        /// </summary>
        internal GameObject Clone()
        {
            GameObject clone = new GameObject(name + "(Clone)") { active = active };
            foreach (Component c in components.Skip(1))
            {
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return clone;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// This only adds up parent localPositions. Unity also applies each parent's rotation and
        /// scale.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.Load(index);
    }
}
