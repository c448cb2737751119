// Stands in for the Unity engine (namespace UnityEngine): Object (with Unity's "destroyed equals
// null"), GameObject, Component, Behaviour, MonoBehaviour and Transform, the engine's own
// components (audio, particles, renderer, colliders, camera, legacy GUI) and assets. The frame
// loop, Instantiate and the message calls live in Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model: a GameObject owns a list of components whose first entry is
    /// its own Transform, and each Component reaches its object, transform, tag and siblings
    /// through attachedTo. Object's == and bool conversion treat an object whose destroyed flag is
    /// set as null. World position, rotation and scale are worked out on every read by walking the
    /// parent chain, and setting parent rewrites the local values so the world ones stay.
    /// Destruction, awakening and message delivery are handed to Engine.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        // a component's name is its GameObject's name
        public string name
        {
            get { Component c = this as Component; return c != null && c.attachedTo != null ? c.attachedTo.name : objectName; }
            set { Component c = this as Component; if (c != null && c.attachedTo != null) c.attachedTo.name = value; else objectName = value; }
        }

        public static void Destroy(Object obj) { Engine.destroyLater(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.destroyLater(obj, t); }

        /// <summary>
        /// This stub marks the root of the hierarchy that holds the target, whereas Unity applies
        /// DontDestroyOnLoad only to a root object and warns about any other.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).attachedTo : null);
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Engine.instantiate(original); }

        public static T FindObjectOfType<T>() where T : Object { return (T)Engine.findObjectOfType(typeof(T)); }

        internal Object shallowCopy() { return (Object)MemberwiseClone(); }

        static bool isNull(Object o) { return (object)o == null || o.destroyed; }
        public static implicit operator bool(Object exists) { return !isNull(exists); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = isNull(a), bn = isNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o == null ? destroyed : (o is Object && this == (Object)o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    public class Component : Object
    {
        internal GameObject attachedTo;
        internal bool awoken, started;

        public Transform transform { get { return attachedTo.transform; } }
        public GameObject gameObject { get { return attachedTo; } }
        public string tag { get { return attachedTo.tag; } }
        // legacy (Unity 4) shortcut properties: the component of that type on this object, or null
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component { return attachedTo.GetComponent<T>(); }
        public Component GetComponent(string type) { return attachedTo.GetComponent(type); }
        public T[] GetComponentsInChildren<T>() where T : Component { return attachedTo.GetComponentsInChildren<T>(); }
        public void BroadcastMessage(string methodName) { attachedTo.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { attachedTo.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { attachedTo.BroadcastMessage(methodName, parameter, options); }
        public void SendMessage(string methodName) { attachedTo.SendMessage(methodName); }
        public void SendMessage(string methodName, SendMessageOptions options) { attachedTo.SendMessage(methodName, options); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad, isPrefab;
        bool active = true;
        readonly Transform ownTransform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.attachedTo = this;
            components.Add(ownTransform);
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        // prefab assets (Engine.prefab) and everything under them are never active in the scene
        public bool activeInHierarchy
        {
            get { return active && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Setting false only clears the flag here; Unity also sends OnDisable to the object's
        /// enabled behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.awakeTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = Engine.attach(this, type);
            if (activeInHierarchy) Engine.awake(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        // by class name (the class or one of its bases)
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type) return c;
            return null;
        }

        // this object and its descendants that are active in the hierarchy
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            collect(this, found);
            return found.ToArray();
        }

        static void collect<T>(GameObject go, List<T> found) where T : Component
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components)
                if (c is T) found.Add((T)c);
            foreach (Transform child in go.transform.children)
                collect(child.gameObject, found);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Engine.deliver(this, methodName, value, false) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Engine.deliver(this, methodName, parameter, true) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.transformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.inverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        // the world scale, leaving rotation aside
        internal Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 up { get { return rotation * Vector3.up; } }

        internal Vector3 transformPoint(Vector3 p)
        {
            Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? q : parentTransform.transformPoint(q);
        }

        internal Vector3 inverseTransformPoint(Vector3 p)
        {
            Vector3 q = parentTransform == null ? p : parentTransform.inverseTransformPoint(p);
            return Vector3.Scale(inverse(localScale), Quaternion.Inverse(localRotation) * (q - localPosition));
        }

        static Vector3 inverse(Vector3 s)
        {
            return new Vector3(s.x == 0f ? 0f : 1f / s.x, s.y == 0f ? 0f : 1f / s.y, s.z == 0f ? 0f : 1f / s.z);
        }

        // as Unity's setter: the world position, rotation and scale stay as they were
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (ReferenceEquals(value, parentTransform)) return;
                Vector3 pos = position, scale = lossyScale;
                Quaternion rot = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = pos;
                rotation = rot;
                localScale = value == null ? scale : Vector3.Scale(scale, inverse(value.lossyScale));
                if (gameObject.activeInHierarchy) Engine.awakeTree(gameObject);
            }
        }

        internal void detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z, Space.Self); }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            turn(Quaternion.Euler(xAngle, yAngle, zAngle), relativeTo);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo) { turn(Quaternion.AngleAxis(angle, axis), relativeTo); }

        void turn(Quaternion q, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }
    }

    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset() { }
        internal TextAsset(string text) { content = text; }
        public string text { get { return content; } }
    }

    public class Texture : Object { }
    public class AudioClip : Object { }
    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color { get; set; } = Color.white;
        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
    }

    // no sound is made: it only keeps whether it plays
    public sealed class AudioSource : Behaviour
    {
        bool playing;
        /// <summary>
        /// Stays true after Play until Stop is called, whereas Unity clears it when the clip ends.
        /// </summary>
        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    // no particles are drawn: it only keeps how long it runs
    public class ParticleSystem : Component
    {
        /// <summary>
        /// Always 5 seconds, Unity's default for a new system, whereas Unity returns the duration
        /// the system is set to.
        /// </summary>
        public float duration { get; } = 5f;
        public void Play() { }
    }

    public class Renderer : Component { public Material[] materials { get; set; } = new Material[0]; }
    public class Collider : Component { }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public sealed class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        /// <summary>
        /// Fixed at 60, Unity's default, whereas Unity's fieldOfView is a property that can be set.
        /// </summary>
        const float fieldOfView = 60f;

        // a plain perspective projection: x, y in 0..1 across the view, z the distance ahead
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float half = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            if (Math.Abs(local.z) < 1e-6f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(0.5f + 0.5f * local.x / (local.z * half * aspect), 0.5f + 0.5f * local.y / (local.z * half), local.z);
        }
    }

    public sealed class GUITexture : Behaviour { public Rect pixelInset { get; set; } }
    public sealed class GUIText : Behaviour
    {
        public Vector2 pixelOffset { get; set; }
        public int fontSize { get; set; }
    }

    public enum Space { World = 0, Self = 1 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class ExecuteInEditMode : Attribute { }
}
