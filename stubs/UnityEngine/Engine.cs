// Stands in for the Unity engine (namespace UnityEngine): the frame loop and its driver (Engine),
// Instantiate, the message calls, scene loading (Application) through scene builders registered
// by the host, Time, Input set by the driver, Screen, Resources, Debug and PlayerPrefs. The
// colliders' contacts are in Physics.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class Engine
    {
        public static float frameTime = 1f / 30f;
        public static string loadedLevel;
        public static List<string> log = new List<string>();
        public static string lastOpenedURL;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> behaviours = new List<Component>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static void registerScene(string name, Action build) { scenes[name] = build; }

        public static GameObject prefab(GameObject go)
        {
            go.isPrefab = true;
            return go;
        }

        public static void reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null) destroyNow(go);
            objects.Clear();
            behaviours.Clear();
            loads.Clear();
            doomed.Clear();
            colliders.Clear();
            overlapping.Clear();
            Resources.cache.Clear();
            Time.reset();
            Input.reset();
            log.Clear();
            loadedLevel = null;
            lastOpenedURL = null;
        }

        public static void step()
        {
            Time.advance();
            Input.beginStep();
            loadPending();
            Component[] now = behaviours.ToArray();
            foreach (Component b in now)
                if (!b.started && runs(b))
                {
                    b.started = true;
                    call(b, "Start");
                }
            // Contacts are checked once per step, after Start and before Update. Unity instead
            // runs its physics and trigger callbacks in the fixed-timestep loop, which can run
            // zero or several times in one frame.
            touchColliders();
            foreach (Component b in now)
                if (b.started && runs(b)) call(b, "Update");
            destroyDue();
        }

        public static void run(float seconds)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += frameTime) step();
        }

        public static bool runUntil(Func<bool> done, float maxSeconds)
        {
            for (float t = 0f; ; t += frameTime)
            {
                if (done()) return true;
                if (t >= maxSeconds - 1e-4f) return false;
                step();
            }
        }

        static bool runs(Component b)
        {
            return !b.destroyed && ((Behaviour)b).enabled && b.attachedTo.activeInHierarchy;
        }

        // ---- scenes

        internal static AsyncOperation queueLoad(string name, bool additive)
        {
            AsyncOperation op = new AsyncOperation();
            op.scene = name;
            op.additive = additive;
            loads.Add(op);
            return op;
        }

        static void loadPending()
        {
            AsyncOperation[] now = loads.ToArray();
            loads.Clear();
            foreach (AsyncOperation load in now)
            {
                Action build;
                if (!scenes.TryGetValue(load.scene, out build))
                {
                    Debug.LogError("Level '" + load.scene + "' is not registered: nothing loaded");
                    continue;
                }
                if (!load.additive)
                {
                    foreach (GameObject go in objects.ToArray())
                        if (go.transform.parent == null && !go.keepOnLoad && !go.isPrefab) destroyNow(go);
                    loadedLevel = load.scene;
                }
                build();
                load.isDone = true;
            }
        }

        // ---- components and their life

        internal static Component attach(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.attachedTo = go;
            go.components.Add(c);
            if (c is MonoBehaviour) behaviours.Add(c);
            if (c is BoxCollider) colliders.Add((BoxCollider)c);
            return c;
        }

        internal static void awake(Component c)
        {
            if (c.awoken || c.destroyed || !(c is MonoBehaviour)) return;
            c.awoken = true;
            call(c, "Awake");
        }

        // Awake on the components of go and its children that are now active and not yet awake
        internal static void awakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) awake(c);
            foreach (Transform child in go.transform.children.ToArray()) awakeTree(child.gameObject);
        }

        internal static void destroyLater(Object obj, float delay)
        {
            if ((object)obj != null) doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void destroyDue()
        {
            List<KeyValuePair<Object, float>> due = doomed.FindAll(d => d.Value <= Time.time + 1e-5f);
            doomed.RemoveAll(d => d.Value <= Time.time + 1e-5f);
            foreach (KeyValuePair<Object, float> d in due) destroyNow(d.Key);
        }

        // a GameObject goes with its components and children; OnDestroy on the awoken behaviours
        static void destroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
            {
                foreach (Component part in go.components.ToArray())
                    if (!(part is Transform)) destroyComponent(part);
                foreach (Transform child in go.transform.children.ToArray()) destroyNow(child.gameObject);
                go.transform.detach();
                go.transform.destroyed = true;
                objects.Remove(go);
            }
            else if (c is Transform) return; // a Transform goes with its GameObject only
            else if (c != null)
            {
                destroyComponent(c);
            }
            obj.destroyed = true;
        }

        static void destroyComponent(Component c)
        {
            c.attachedTo.components.Remove(c);
            behaviours.Remove(c);
            if (c is BoxCollider) colliders.Remove((BoxCollider)c);
            if (c.awoken) call(c, "OnDestroy");
            c.destroyed = true;
        }

        // ---- reflection calls

        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> plainMethods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // the parameterless method of that name, of any visibility, in the class or its bases
        static MethodInfo plainMethod(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo m;
            if (!plainMethods.TryGetValue(key, out m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(name, Members, null, Type.EmptyTypes, null);
                plainMethods[key] = m;
            }
            return m;
        }

        static void call(Component c, string name)
        {
            MethodInfo m = plainMethod(c.GetType(), name);
            if (m != null) invoke(c, m, null);
        }

        // an exception in a script is logged and the frame goes on, as in Unity
        static void invoke(Component c, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + m.Name + ": " + e.InnerException);
            }
        }

        // calls methodName on every MonoBehaviour of go (and of its children when broadcasting)
        // that is active in the hierarchy; true when some behaviour had such a method
        internal static bool deliver(GameObject go, string methodName, object value, bool broadcast)
        {
            if (!go.activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = messageMethod(c.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                ParameterInfo[] ps = m.GetParameters();
                object arg = value;
                if (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType) arg = Activator.CreateInstance(ps[0].ParameterType);
                invoke(c, m, ps.Length == 0 ? null : new object[] { arg });
            }
            if (broadcast)
                foreach (Transform child in go.transform.children.ToArray())
                    received |= deliver(child.gameObject, methodName, value, true);
            return received;
        }

        // a method of that name with one parameter that takes value, else with none
        static MethodInfo messageMethod(Type type, string name, object value)
        {
            MethodInfo none = null, one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Members))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && none == null) none = m;
                    else if (ps.Length == 1 && one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
                }
            return value != null ? one ?? none : none ?? one;
        }

        // ---- finding and copying

        internal static Object findObjectOfType(Type type)
        {
            foreach (GameObject go in objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        // a copy of the object tree: children, components and their fields; references into
        // the copied tree, also inside arrays and Lists, point at the copies
        internal static Object instantiate(Object original)
        {
            GameObject source = original as GameObject ?? (original is Component ? ((Component)original).attachedTo : null);
            if (source == null) return original.shallowCopy();
            Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = copyTree(source, null, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = source.transform.position;
            copy.transform.localRotation = source.transform.rotation;
            foreach (KeyValuePair<object, object> pair in copies)
                if (pair.Key is Component && !(pair.Key is Transform)) copyFields(pair.Key, pair.Value, copies);
            awakeTree(copy);
            return (Object)copies[original];
        }

        static GameObject copyTree(GameObject source, Transform parent, Dictionary<object, object> copies)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            go.SetActive(source.activeSelf);
            if (parent != null) go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            copies[source] = go;
            copies[source.transform] = go.transform;
            foreach (Component c in source.components)
                if (!(c is Transform)) copies[c] = attach(go, c.GetType());
            foreach (Transform child in source.transform.children)
                copyTree(child.gameObject, go.transform, copies);
            return go;
        }

        // the fields of the class and its bases down to Behaviour (the engine's own are not
        // copied); as in Unity, delegates and collections other than arrays and Lists are not
        // copied: the copy keeps the value its own initializer gave it
        static void copyFields(object from, object to, Dictionary<object, object> copies)
        {
            // Every field of the class chain is copied here, private ones included. Unity's
            // Instantiate copies only serialized fields (public, or marked SerializeField) and
            // leaves the others at their initializer values.
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Members))
                {
                    object v = f.GetValue(from);
                    if (v is Delegate || (v is IEnumerable && !(v is string) && !(v is Array) && !isList(v))) continue;
                    f.SetValue(to, remap(v, copies));
                }
        }

        static bool isList(object v)
        {
            return v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>);
        }

        static object remap(object value, Dictionary<object, object> copies)
        {
            object copy;
            if (value == null) return null;
            if (copies.TryGetValue(value, out copy)) return copy;
            Array array = value as Array;
            if (array != null && array.Rank == 1)
            {
                Array a = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) a.SetValue(remap(array.GetValue(i), copies), i);
                return a;
            }
            if (isList(value))
            {
                IList list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value) list.Add(remap(item, copies));
                return list;
            }
            return value;
        }
    }

    public sealed class Time
    {
        static float scaledTime, realTime;
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// deltaTime is always frameTime scaled by timeScale in this stub, so every step lasts the
        /// same. In Unity it measures the real length of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.frameTime * timeScale; } }
        public static float time { get { return scaledTime; } }
        public static float realtimeSinceStartup { get { return realTime; } }

        internal static void advance()
        {
            scaledTime += deltaTime;
            // realtimeSinceStartup moves only when a step runs, and then by one frameTime. In
            // Unity it follows the wall clock, whatever the frame rate or timeScale.
            realTime += Engine.frameTime;
        }

        internal static void reset()
        {
            scaledTime = realTime = 0f;
            timeScale = 1f;
        }
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        readonly int finger;
        readonly Vector2 where;
        readonly TouchPhase touchPhase;
        public Touch(int fingerId, Vector2 position, TouchPhase phase) { finger = fingerId; where = position; touchPhase = phase; }
        public int fingerId { get { return finger; } }
        public Vector2 position { get { return where; } }
        public TouchPhase phase { get { return touchPhase; } }
    }

    // set by the driver: setMouse, setTouches, pressKey
    public sealed class Input
    {
        static bool heldNext, held, heldBefore;
        /// <summary>
        /// Only one key can be down per step in this stub: a second pressKey before the step
        /// replaces the first. Unity reports every key pressed in that frame.
        /// </summary>
        static KeyCode? keyNext, keyDown;
        static Vector3 mouseAt;
        static Touch[] current = new Touch[0];

        public static void setMouse(bool held, Vector3 position)
        {
            heldNext = held;
            mouseAt = position;
        }

        // the touches seen from the next step on, until set again
        public static void setTouches(params Touch[] touches) { current = touches ?? new Touch[0]; }

        // a key that goes down in the next step, for that step only
        public static void pressKey(KeyCode key) { keyNext = key; }

        internal static void beginStep()
        {
            heldBefore = held;
            held = heldNext;
            keyDown = keyNext;
            keyNext = null;
        }

        internal static void reset()
        {
            heldNext = held = heldBefore = false;
            mouseAt = Vector3.zero;
            current = new Touch[0];
            keyNext = keyDown = null;
        }

        public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
        /// <summary>
        /// Only button 0 is simulated here, so buttons 1 and 2 always read false. Unity also
        /// reports the right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldBefore; }
        public static Vector3 mousePosition { get { return mouseAt; } }
        public static Touch[] touches { get { return current; } }
    }

    public class AsyncOperation
    {
        internal string scene;
        internal bool additive;
        public bool isDone { get; internal set; }
    }

    // levels are built by the builders registered with Engine.registerScene, at the next step
    public sealed class Application
    {
        public static void LoadLevel(string name) { Engine.queueLoad(name, false); }
        public static void LoadLevelAdditive(string name) { Engine.queueLoad(name, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.queueLoad(levelName, true); }
        /// <summary>
        /// OpenURL only records the URL in Engine.lastOpenedURL, and Quit only writes a log line.
        /// In Unity, OpenURL hands the address to the system and Quit closes the player.
        /// </summary>
        public static void OpenURL(string url) { Engine.lastOpenedURL = url; }
        public static void Quit() { Debug.Log("Application: quit"); }
    }

    // a portrait phone screen
    public sealed class Screen
    {
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    // text from <root>/<path>.json or .txt; any other asset (art) is a blank placeholder
    public sealed class Resources
    {
        public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object found;
            if (cache.TryGetValue(key, out found) && found) return found;
            found = load(path, systemTypeInstance);
            if ((object)found != null) cache[key] = found;
            return found;
        }

        static Object load(string path, Type type)
        {
            foreach (string ext in new[] { ".json", ".txt" })
            {
                string file = Path.Combine(root, path + ext);
                if (File.Exists(file) && type.IsAssignableFrom(typeof(TextAsset)))
                    return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            Object art = null;
            // These art types are never looked for on disk: any path gives a blank placeholder
            // named after the path's last part. Unity's Resources.Load returns null when no asset
            // exists at the path.
            if (type == typeof(Object) || type == typeof(GameObject)) art = Engine.prefab(new GameObject(Path.GetFileName(path)));
            else if (type == typeof(Texture) || type == typeof(AudioClip) || type == typeof(Material)) art = (Object)Activator.CreateInstance(type);
            if (art != null) art.name = Path.GetFileName(path);
            return art;
        }
    }

    // to the console and Engine.log
    public sealed class Debug
    {
        public static void Log(object message) { write(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { write("Error: " + (message == null ? "Null" : message.ToString())); }

        static void write(string line)
        {
            Engine.log.Add(line);
            Console.WriteLine(line);
        }
    }

    // kept in a JSON file outside the checkout: path (settable), default from the environment
    // variable UNITY_PLAYERPREFS, else ~/.local/share/spacerunner/playerprefs.json
    public sealed class PlayerPrefs
    {
        static string file = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "spacerunner", "playerprefs.json");
        static Store store;

        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        public static string path
        {
            set { file = value; store = null; }
        }

        static Store prefs
        {
            get
            {
                if (store == null)
                    store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue) { int v; return prefs.ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { string v; return prefs.strings.TryGetValue(key, out v) ? v : defaultValue; }
        public static bool HasKey(string key) { return prefs.ints.ContainsKey(key) || prefs.strings.ContainsKey(key); }

        /// <summary>
        /// Each SetInt and SetString rewrites the whole JSON file at once. Unity keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { remove(key); prefs.ints[key] = value; Save(); }
        public static void SetString(string key, string value) { remove(key); prefs.strings[key] = value; Save(); }

        static void remove(string key)
        {
            prefs.ints.Remove(key);
            prefs.strings.Remove(key);
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
    }
}
