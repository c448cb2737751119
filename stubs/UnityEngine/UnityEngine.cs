// Group (a): UnityEngine engine API (Unity 4.x era: legacy Component shortcuts such as
// audio/renderer/collider/particleSystem/guiText/guiTexture and Application.LoadLevel*).
// Only the members that src/ actually uses are declared.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        public static void Destroy(Object obj) { }
        public static void Destroy(Object obj, float t) { }
        public static void DontDestroyOnLoad(Object target) { }
        public static Object Instantiate(Object original) { throw new NotImplementedException(); }
        public static implicit operator bool(Object exists) { throw new NotImplementedException(); }
    }

    public class Component : Object
    {
        public Transform transform { get { throw new NotImplementedException(); } }
        public GameObject gameObject { get { throw new NotImplementedException(); } }
        public string tag { get; set; }
        // legacy (Unity 4) shortcut properties
        public AudioSource audio { get { throw new NotImplementedException(); } }
        public ParticleSystem particleSystem { get { throw new NotImplementedException(); } }
        public Renderer renderer { get { throw new NotImplementedException(); } }
        public Collider collider { get { throw new NotImplementedException(); } }
        public GUITexture guiTexture { get { throw new NotImplementedException(); } }
        public GUIText guiText { get { throw new NotImplementedException(); } }

        public T GetComponent<T>() where T : Component { throw new NotImplementedException(); }
        public Component GetComponent(string type) { throw new NotImplementedException(); }
        public T[] GetComponentsInChildren<T>() where T : Component { throw new NotImplementedException(); }
        public void BroadcastMessage(string methodName) { }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { }
        public void SendMessage(string methodName, SendMessageOptions options) { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; }
    }

    public class MonoBehaviour : Behaviour { }

    public sealed class GameObject : Object
    {
        public GameObject() { }
        public Transform transform { get { throw new NotImplementedException(); } }
        public GameObject gameObject { get { throw new NotImplementedException(); } }
        public bool activeSelf { get { throw new NotImplementedException(); } }
        public bool activeInHierarchy { get { throw new NotImplementedException(); } }
        public void SetActive(bool value) { }
        public T AddComponent<T>() where T : Component { throw new NotImplementedException(); }
        public T GetComponent<T>() where T : Component { throw new NotImplementedException(); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { }
        public static GameObject FindGameObjectWithTag(string tag) { throw new NotImplementedException(); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get; set; }
        public Quaternion rotation { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localScale { get; set; }
        public Vector3 up { get { throw new NotImplementedException(); } }
        public Transform parent { get; set; }
        public Transform root { get { throw new NotImplementedException(); } }
        public int childCount { get { throw new NotImplementedException(); } }
        public Transform GetChild(int index) { throw new NotImplementedException(); }
        public void Rotate(Vector3 eulerAngles) { }
        public void Rotate(Vector3 axis, float angle, Space relativeTo) { }
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude { get { throw new NotImplementedException(); } }
        public float sqrMagnitude { get { throw new NotImplementedException(); } }
        public static Vector2 operator -(Vector2 a, Vector2 b) { throw new NotImplementedException(); }
        public static implicit operator Vector2(Vector3 v) { throw new NotImplementedException(); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { throw new NotImplementedException(); } }
        public static Vector3 one { get { throw new NotImplementedException(); } }
        public static Vector3 up { get { throw new NotImplementedException(); } }
        public static Vector3 right { get { throw new NotImplementedException(); } }
        public static Vector3 left { get { throw new NotImplementedException(); } }
        public static Vector3 forward { get { throw new NotImplementedException(); } }
        public static float Angle(Vector3 from, Vector3 to) { throw new NotImplementedException(); }
        public static float Distance(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { throw new NotImplementedException(); }
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) { throw new NotImplementedException(); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
        public static Vector3 operator -(Vector3 a) { throw new NotImplementedException(); }
        public static Vector3 operator *(Vector3 a, float d) { throw new NotImplementedException(); }
        public static Vector3 operator *(float d, Vector3 a) { throw new NotImplementedException(); }
        public static bool operator ==(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
        public static bool operator !=(Vector3 a, Vector3 b) { throw new NotImplementedException(); }
        public override bool Equals(object o) { throw new NotImplementedException(); }
        public override int GetHashCode() { throw new NotImplementedException(); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { throw new NotImplementedException(); } }
        public Vector3 eulerAngles { get { throw new NotImplementedException(); } }
        public static Quaternion Euler(Vector3 euler) { throw new NotImplementedException(); }
        public static Quaternion Euler(float x, float y, float z) { throw new NotImplementedException(); }
        public static Quaternion AngleAxis(float angle, Vector3 axis) { throw new NotImplementedException(); }
        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection) { throw new NotImplementedException(); }
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { throw new NotImplementedException(); }
        public static Quaternion LookRotation(Vector3 forward) { throw new NotImplementedException(); }
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) { throw new NotImplementedException(); }
        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta) { throw new NotImplementedException(); }
        public static Quaternion operator *(Quaternion a, Quaternion b) { throw new NotImplementedException(); }
        public static Vector3 operator *(Quaternion rotation, Vector3 point) { throw new NotImplementedException(); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color red { get { throw new NotImplementedException(); } }
        public static Color green { get { throw new NotImplementedException(); } }
        public static Color yellow { get { throw new NotImplementedException(); } }
        public static Color Lerp(Color a, Color b, float t) { throw new NotImplementedException(); }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public float x, y, width, height;
    }

    public struct Mathf
    {
        public const float PI = 3.14159274F;
        public static float Abs(float f) { throw new NotImplementedException(); }
        public static float Atan2(float y, float x) { throw new NotImplementedException(); }
        public static float Sin(float f) { throw new NotImplementedException(); }
        public static float Cos(float f) { throw new NotImplementedException(); }
        public static float Ceil(float f) { throw new NotImplementedException(); }
        public static int CeilToInt(float f) { throw new NotImplementedException(); }
        public static float Floor(float f) { throw new NotImplementedException(); }
        public static int FloorToInt(float f) { throw new NotImplementedException(); }
        public static float Clamp(float value, float min, float max) { throw new NotImplementedException(); }
        public static int Clamp(int value, int min, int max) { throw new NotImplementedException(); }
        public static float Lerp(float a, float b, float t) { throw new NotImplementedException(); }
        public static float Max(float a, float b) { throw new NotImplementedException(); }
        public static int Max(int a, int b) { throw new NotImplementedException(); }
        public static float Min(float a, float b) { throw new NotImplementedException(); }
        public static int Min(int a, int b) { throw new NotImplementedException(); }
        public static float MoveTowards(float current, float target, float maxDelta) { throw new NotImplementedException(); }
        public static float Repeat(float t, float length) { throw new NotImplementedException(); }
    }

    public sealed class Time
    {
        public static float deltaTime { get { throw new NotImplementedException(); } }
        public static float realtimeSinceStartup { get { throw new NotImplementedException(); } }
        public static float timeScale { get; set; }
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get { throw new NotImplementedException(); } }
        public Vector2 position { get { throw new NotImplementedException(); } }
        public TouchPhase phase { get { throw new NotImplementedException(); } }
    }

    public sealed class Input
    {
        public static bool GetKeyDown(KeyCode key) { throw new NotImplementedException(); }
        public static bool GetMouseButton(int button) { throw new NotImplementedException(); }
        public static bool GetMouseButtonDown(int button) { throw new NotImplementedException(); }
        public static bool GetMouseButtonUp(int button) { throw new NotImplementedException(); }
        public static Vector3 mousePosition { get { throw new NotImplementedException(); } }
        public static Touch[] touches { get { throw new NotImplementedException(); } }
    }

    public class AsyncOperation { }

    public sealed class Application
    {
        public static void LoadLevel(string name) { }
        public static void LoadLevelAdditive(string name) { }
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { throw new NotImplementedException(); }
        public static void OpenURL(string url) { }
        public static void Quit() { }
    }

    public sealed class Screen
    {
        public static int width { get { throw new NotImplementedException(); } }
        public static int height { get { throw new NotImplementedException(); } }
    }

    public sealed class Random
    {
        public static float Range(float min, float max) { throw new NotImplementedException(); }
        public static int Range(int min, int max) { throw new NotImplementedException(); }
        public static Vector3 insideUnitSphere { get { throw new NotImplementedException(); } }
    }

    public sealed class Resources
    {
        public static Object Load(string path) { throw new NotImplementedException(); }
        public static Object Load(string path, Type systemTypeInstance) { throw new NotImplementedException(); }
    }

    public sealed class Debug
    {
        public static void Log(object message) { }
        public static void LogError(object message) { }
    }

    public class TextAsset : Object { public string text { get { throw new NotImplementedException(); } } }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class Material : Object
    {
        public Color color { get; set; }
        public void SetTexture(string propertyName, Texture texture) { }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get { throw new NotImplementedException(); } }
        public void Play() { }
        public void Stop() { }
    }

    public class ParticleSystem : Component
    {
        public float duration { get { throw new NotImplementedException(); } }
        public void Play() { }
    }

    public class Renderer : Component { public Material[] materials { get; set; } }
    public class Collider : Component { }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
    }

    public sealed class Camera : Behaviour
    {
        public int cullingMask { get; set; }
        public Vector3 WorldToViewportPoint(Vector3 position) { throw new NotImplementedException(); }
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
