// A plain stand-in for the Unity engine, not the engine itself: only the members that the scripts
// in src/, the tests and the example call, so that the scripts build and run without Unity.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public bool dontDestroyOnLoad;
        public bool destroyed;

        public static void DontDestroyOnLoad(Object target)
        {
            target.dontDestroyOnLoad = true;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        // Creates T, joins it to this object and runs its Awake at once, as Unity does.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        // Runs the named method, private ones too, on each component that has it.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                Call(component, methodName);
            }
        }

        static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Quaternion rotation;

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // There is no renderer, so a rotation simply keeps the three angles that made it.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float)System.Math.Sin(f);
        }
    }

    public static class Time
    {
        // The host advances it each frame.
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string persistentDataPath =
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;
    }

    // Values are kept in memory; Save writes them, one key=value a line, to PlayerPrefs.txt in
    // persistentDataPath.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : 0;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                lines.Add(pair.Key + "=" + System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"), lines);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
