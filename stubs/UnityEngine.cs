// Stand-in for the Unity engine: only the members that the scripts call, and the frame loop
// (Engine.Frame) that Unity runs. Transform keeps its rotation as Euler angles and translates
// along world axes; WWW fetches with HttpClient when it is made.
using System.Collections;
using System.Reflection;
using System.Text;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { }

public enum KeyCode { Return, F9, LeftArrow, RightArrow }

public static class Time { public static float deltaTime; }

public static class Mathf { public static int Min(int a, int b) => Math.Min(a, b); }

public static class Input
{
    internal static HashSet<string> pressed = new();
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
    public static bool GetButtonUp(string button) => pressed.Contains(button);
}

public static class Application
{
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public static class Engine
{
    public static readonly List<GameObject> scene = new();
    static readonly HashSet<Component> started = new();

    // One frame: the names pressed (a KeyCode's name is key-down, a button's is button-up),
    // then Awake and Start for new components, Update, LateUpdate and OnGUI for all. OnGUI runs
    // once per GUI event: at least Layout and Repaint.
    public static void Frame(float deltaTime, params string[] pressed)
    {
        Time.deltaTime = deltaTime;
        Input.pressed = new(pressed);
        var all = scene.SelectMany(g => g.components).ToList();
        foreach (var c in all.Where(started.Add)) { Call(c, "Awake"); Call(c, "Start"); }
        foreach (var m in new[] { "Update", "LateUpdate", "OnGUI", "OnGUI" })
            foreach (var c in all) Call(c, m);
    }

    internal static void Call(Component c, string method)
    {
        var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic
            | BindingFlags.Instance | BindingFlags.Static, Type.EmptyTypes);
        try { m?.Invoke(c, null); }
        catch (TargetInvocationException e) { Log(e.InnerException); }
    }

    internal static void Log(Exception e) => Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    // Each WWW has finished when made, so the routine runs to its end at once.
    public void StartCoroutine(IEnumerator routine)
    {
        try { while (routine.MoveNext()) { } }
        catch (Exception e) { Engine.Log(e); }
    }
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Translate(Vector3 v) => position = position + v;
    public void Rotate(Vector3 v) => eulerAngles = eulerAngles + v;
}

public class GameObject
{
    internal readonly List<Component> components = new();
    public readonly Transform transform = new();
    public readonly Animation animation = new();

    public GameObject() => Engine.scene.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public void SendMessage(string method)
    {
        foreach (var c in components.ToList()) Engine.Call(c, method);
    }
}

public class Animation
{
    readonly Dictionary<string, AnimationState> states = new();
    public AnimationState this[string clip] =>
        states.TryGetValue(clip, out var s) ? s : states[clip] = new();
}

public class AnimationState { public float speed = 1; }

public class Texture2D(byte[] bytes)
{
    public readonly byte[] bytes = bytes;
}

public class Shader
{
    public string name;
    public static Shader Find(string name) => new Shader { name = name };
}

public class Material(Shader shader)
{
    public readonly Shader shader = shader;
    public Texture2D mainTexture;
}

public class WWW
{
    readonly byte[] bytes;
    public WWW(string url)
    {
        using (var client = new HttpClient()) bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
    }
    public string text => Encoding.UTF8.GetString(bytes);
    public Texture2D texture => new(bytes);
}
