// Stand-in for the Unity engine: no physics, no drawing.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
global using Color = System.Numerics.Vector3;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public static class QuaternionExtensions
{
    const float Degree = MathF.PI / 180f;

    extension(Quaternion)
    {
        public static Quaternion Euler(float x, float y, float z) => Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree);

        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            float angle = 2f * MathF.Acos(MathF.Abs(Quaternion.Dot(from, to))) / Degree;
            return angle > maxDegreesDelta ? Quaternion.Slerp(from, to, maxDegreesDelta / angle) : to;
        }
    }
}

public class SerializeField : Attribute { }
public enum KeyCode { A, D }
public class Material { public Color color = Color.One; }
public class MeshRenderer : Component { public Material material = new(); }
public class Collider : Component { }
public record Collision(GameObject gameObject);
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
/// <summary>
/// Fixed at 0.02 here, unlike Unity, where deltaTime is the measured length of the last frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f; }

public static class Input
{
    public static KeyCode? keyDown;
    public static float vertical;
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
    public static float GetAxis(string axis) => axis == "Vertical" ? vertical : 0f;
}

public class Transform
{
    public Vector3 position, localScale = Vector3.One;
    public Quaternion rotation = Quaternion.Identity;
    public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.X, eulers.Y, eulers.Z);
    public void Translate(float x, float y, float z) => position += Vector3.Transform(new(x, y, z), rotation);
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = [];

    public GameObject(string name, string tag = "Untagged")
    {
        (this.name, this.tag) = (name, tag);
        Scene.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string other) => tag == other;
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string message, object argument) => components.ForEach(c => c.Send(message, argument));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// Only non-public instance methods are looked up, so a public Start or Update is never called
    /// here, unlike Unity, which calls them either way.
    /// </summary>
    public void Send(string message, params object[] arguments) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, arguments);
}

public class MonoBehaviour : Component
{
    public bool started;
    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current frame.
    /// </summary>
    public static void Destroy(GameObject gameObject) => Scene.objects.Remove(gameObject);

    // Runs to the first yield; Scene.Step resumes it.
    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) Scene.waiting.Add(routine);
    }
}

public static class Scene
{
    public static List<GameObject> objects = [];
    public static List<IEnumerator> waiting = [];

    public static void Step()
    {
        foreach (var script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            if (!script.started) script.Send("Start");
            script.started = true;
            script.Send("Update");
        }
        var due = waiting.FindAll(routine => (((WaitForSeconds)routine.Current).seconds -= Time.deltaTime) <= 0f);
        waiting.RemoveAll(due.Contains);
        due.ForEach(MonoBehaviour.StartCoroutine);
    }
}
