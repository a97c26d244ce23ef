// Stand-in for the Unity engine, which is not rebuilt: the members the game's scripts call, and the
// engine's own part for them: the live objects, the prefabs, the levels and the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
    public string name;

    /// <summary>
    /// A Component passed here throws InvalidCastException, while Unity clones that component's
    /// whole GameObject.
    /// </summary>
    public static Object Instantiate(Object original)
    {
        var t = ((GameObject)original).GetComponent<Transform>();
        var copy = (GameObject)Instantiate(original, t.position, Quaternion.identity);
        copy.GetComponent<Transform>().eulerAngles = t.eulerAngles;
        return copy;
    }

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var prefab = (GameObject)original;
        var copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
        // Components are copied shallowly, without children, and references to other objects are
        // left pointing where the prefab's did, unlike Unity, which copies the hierarchy and
        // remaps references inside it.
        foreach (var c in prefab.components.Where(c => c is not Transform))
            copy.Add((Component)c.MemberwiseClone());
        copy.GetComponent<Transform>().position = position;
        copy.GetComponent<Transform>().eulerAngles = rotation.eulerAngles;
        return copy;
    }

    /// <summary>
    /// Removal happens at once, and a Component argument is ignored; Unity destroys after the
    /// current Update loop and removes a component that is passed to it.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj is GameObject g)
            GameObject.all.Remove(g);
    }

    /// <summary>
    /// A GameObject argument throws InvalidCastException here, while Unity accepts one.
    /// </summary>
    public static void DontDestroyOnLoad(Object target)
    {
        ((Component)target).gameObject.kept = true;
    }
}

public class GameObject : Object {
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    internal bool kept;
    public string tag = "Untagged";
    public bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        return (T)Add(new T());
    }

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        (c as MonoBehaviour)?.Call("Awake");
        return c;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public static GameObject Find(string name)
    {
        return all.FirstOrDefault(g => g.active && g.name == name.TrimStart('/'));
    }

    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        return all.Where(g => g.active && g.tag == tag).ToArray();
    }

    // Calls the method on each script of the object, as the UI kit's buttons and mouse clicks do.
    public void SendMessage(string method)
    {
        var found = false;
        foreach (var b in components.OfType<MonoBehaviour>().ToList())
            found |= b.Call(method);
        if (!found)
            Console.WriteLine("SendMessage " + method + " has no receiver!");
    }

    // One frame: Start once before a script's first Update, then Update, on live active objects.
    internal static void Frame()
    {
        foreach (var g in all.ToList())
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                if (g.active && all.Contains(g))
                {
                    if (!b.started)
                    {
                        b.started = true;
                        b.Call("Start");
                    }
                    b.Call("Update");
                }
    }
}

public class Component : Object {
    public GameObject gameObject;
}

public class Transform : Component {
    public Vector3 position;
    public Vector3 eulerAngles;

    public void Rotate(float x, float y, float z)
    {
        eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }
}

public class MonoBehaviour : Component {
    internal bool started;

    internal bool Call(string method)
    {
        var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(this, null);
        return m != null;
    }
}

public class GUIText : Component {
    public string text;
}

public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion {
    public static Quaternion identity => new(0f, 0f, 0f, 1f);
    float x, y, z, w;

    public Quaternion(float x, float y, float z, float w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    // Degrees from 0 to 360, turned about z, then x, then y; a zero quaternion is no valid rotation and gives NaN.
    internal Vector3 eulerAngles
    {
        get
        {
            float l = MathF.Sqrt(x * x + y * y + z * z + w * w), a = x / l, b = y / l, c = z / l, d = w / l;
            float Deg(float r) => (r * 180f / MathF.PI + 360f) % 360f;
            return new Vector3(Deg(MathF.Asin(2 * (d * a - b * c))), Deg(MathF.Atan2(2 * (a * c + d * b), 1 - 2 * (a * a + b * b))), Deg(MathF.Atan2(2 * (a * b + d * c), 1 - 2 * (a * a + c * c))));
        }
    }
}

public static class Resources {
    static Dictionary<string, GameObject> prefabs = new();

    public static Object Load(string path)
    {
        return prefabs.GetValueOrDefault(path);
    }

    // Registers a prefab, named after the path's last part, outside the live objects.
    internal static GameObject Prefab(string path)
    {
        var g = new GameObject(path.Split('/').Last());
        GameObject.all.Remove(g);
        return prefabs[path] = g;
    }
}

public static class Application {
    internal static List<(string name, Action build)> levels;
    public static bool isPlaying { get; internal set; }

    public static void LoadLevel(string name)
    {
        LoadLevel(levels.FindIndex(l => l.name == name));
    }

    // Every object not kept is removed, then the level is built.
    public static void LoadLevel(int index)
    {
        GameObject.all.RemoveAll(g => !g.kept);
        levels[index].build();
    }
}
