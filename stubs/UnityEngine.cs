// A plain stand-in for the Unity engine that lets the scripts run; nothing is drawn.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 { }
public struct Quaternion { public static Quaternion identity; }
public class Material { }
public class Transform { public Vector3 position, localPosition; public Transform parent; }
public static class Time { public static float deltaTime; }

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class Object
{
    public string name;
    /// <summary>
    /// The clone here is a bare object named after the original, with only its position set;
    /// Unity's Instantiate copies the original together with all its components.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };
    public static void Destroy(GameObject obj, float t = 0) => Engine.Run(Remove(obj, t));
    public static void DontDestroyOnLoad(GameObject obj) => obj.kept = true;

    static IEnumerator Remove(GameObject obj, float t)
    {
        yield return new WaitForSeconds(t);
        GameObject.scene.Remove(obj);
    }
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public Transform transform = new();
    public bool activeSelf = true;
    internal bool kept, started;
    List<MonoBehaviour> components = new();

    public GameObject(string name) { this.name = name; scene.Add(this); }
    /// <summary>
    /// Inactive objects are found here too; Unity's GameObject.Find returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    /// <summary>
    /// A message that no component handles is silently dropped here, while Unity's SendMessage logs
    /// an error by default.
    /// </summary>
    public void SendMessage(string method)
    {
        foreach (var component in components.ToArray())
            if (component.enabled) Call(component, method);
    }

    static void Call(MonoBehaviour component, string method) =>
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public static class Application
{
    public static int loadedLevel;
    public static List<Action> scenes = new();

    public static void LoadLevel(int index)
    {
        GameObject.scene.RemoveAll(o => !o.kept);
        loadedLevel = index;
        scenes[index]();
    }
}

// The stand-in's own call: plays frames as the engine would.
public static class Engine
{
    static List<IEnumerator> routines = new();

    public static void Run(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var obj in GameObject.scene.ToArray())
        {
            if (!obj.activeSelf) continue;
            if (!obj.started) obj.SendMessage("Start");
            obj.started = true;
            obj.SendMessage("Update");
        }
        foreach (var routine in routines.ToArray())
        {
            if (routine.Current is WaitForSeconds wait && (wait.seconds -= deltaTime) > 0) continue;
            if (!routine.MoveNext()) routines.Remove(routine);
        }
    }
}
