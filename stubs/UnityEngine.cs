// Stand-in for the Unity engine: only the part of its API that the scripts in src/ call, and what the example drives it with.
using System.Collections;
using System.Reflection;
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a * (1 - t) + b * t;
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Lerp(float a, float b, float t) => a + (b - a) * t;
}

public static class Time { public static float deltaTime; }

public enum KeyCode { Space }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keysDown = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> components = new();
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    public void SetActive(bool value) => activeSelf = value;
    public Rigidbody rigidbody => GetComponent<Rigidbody>();
    public Collider collider => GetComponent<Collider>();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T[] GetComponentsInChildren<T>() =>
        components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
    public void SendMessage(string methodName, object value)
    {
        foreach (var b in components.OfType<MonoBehaviour>()) b.Call(methodName, value);
    }
}

public class Component
{
    public GameObject gameObject;
    public string name => gameObject.name;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.rigidbody;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class Collider : Behaviour { }

public class Light : Behaviour { public float intensity = 1; }

public class Animator : Behaviour
{
    Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public class Transform : Component
{
    public Vector3 localPosition, eulerAngles;
    internal List<Transform> children = new();
    public void SetParent(Transform parent) => parent.children.Add(this);
    public void Translate(Vector3 v) => localPosition += TransformDirection(v);
    public void Rotate(Vector3 v) => eulerAngles += v;
    public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    /// <summary>
    /// Turns by the y angle alone; Unity uses the full rotation.
    /// </summary>
    public Vector3 TransformDirection(Vector3 v)
    {
        float a = eulerAngles.y * MathF.PI / 180, sin = MathF.Sin(a), cos = MathF.Cos(a);
        return new(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
    }
}

public class Rigidbody : Component
{
    public bool isKinematic;
    public Vector3 velocity, angularVelocity;
    /// <summary>
    /// Velocity changes at once by force times deltaTime, ignoring mass; Unity divides by mass and
    /// applies it in the physics step.
    /// </summary>
    public void AddForce(Vector3 force) { if (!isKinematic) velocity += force * Time.deltaTime; }
    public void AddRelativeForce(Vector3 force) => AddForce(transform.TransformDirection(force));
    public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity += torque * Time.deltaTime; }
}

public class CharacterController : Collider
{
    public bool isGrounded;
    public void Move(Vector3 motion)
    {
        var p = transform.localPosition + motion;
        isGrounded = p.y <= 0;
        if (isGrounded) p.y = 0;
        transform.localPosition = p;
    }
}

public class MonoBehaviour : Behaviour
{
    internal bool started;
    internal List<IEnumerator> routines = new();
    /// <summary>
    /// Every routine advances once per Step whatever it yields; Unity waits on yield instructions.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
    public void StopAllCoroutines() => routines.Clear();
    /// <summary>
    /// Finds only non-public methods and skips missing ones silently; Unity also calls public ones,
    /// and its SendMessage reports a missing receiver.
    /// </summary>
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public static class Engine
{
    public static void Step(float deltaTime, params GameObject[] scene)
    {
        Time.deltaTime = deltaTime;
        var all = scene.SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>()).ToList();
        var fresh = all.Where(b => !b.started).ToList();
        // Awake runs on an object's first Step here; Unity runs it when the component is added.
        foreach (var b in fresh) b.Call("Awake");
        foreach (var b in fresh) { b.started = true; b.Call("Start"); }
        foreach (var b in all) if (b.enabled) b.Call("FixedUpdate");
        foreach (var b in all) if (b.enabled) b.Call("Update");
        foreach (var b in all) b.routines.RemoveAll(r => !r.MoveNext());
        Input.keysDown.Clear();
    }
}
