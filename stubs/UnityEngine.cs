// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// call, and PlayerLoop.RunFrame, which runs one frame in place of Unity's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The component's Awake runs at once; its Start runs at the next frame, before its first Update.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.Add(behaviour);
            }
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.Start(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            PlayerLoop.Stop(routine);
        }
    }

    public sealed class Coroutine
    {
        internal IEnumerator m_Routine;
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
    }

    public sealed class WaitForSeconds
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// A frame: Start for the behaviours added since the last one, then what the ad networks left for
    /// this frame, Update on each enabled behaviour whose object is active, then the coroutines that
    /// are due: after a plain yield on the next frame, after WaitForSeconds once that much game time ran.
    /// </summary>
    public static class PlayerLoop
    {
        private static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static List<MonoBehaviour> s_Starting = new List<MonoBehaviour>();
        private static List<Action> s_NextFrame = new List<Action>();
        private static List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static int s_Frame;
        private static float s_Time;

        public static void RunFrame(float deltaTime)
        {
            s_Frame++;
            s_Time += deltaTime * Time.timeScale;
            // What Start or the events add now has its Start and first Update at the next frame.
            MonoBehaviour[] updating = s_Behaviours.ToArray();
            List<MonoBehaviour> starting = s_Starting;
            s_Starting = new List<MonoBehaviour>();
            starting.ForEach(behaviour => Send(behaviour, "Start"));
            List<Action> actions = s_NextFrame;
            s_NextFrame = new List<Action>();
            actions.ForEach(action => action());
            foreach (MonoBehaviour behaviour in updating)
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (s_Coroutines.Contains(coroutine) && s_Frame >= coroutine.m_ResumeFrame && s_Time >= coroutine.m_ResumeTime)
                {
                    Step(coroutine);
                }
            }
        }

        /// <summary>
        /// Runs the action at the next frame, as an event that an SDK raises on the main thread.
        /// </summary>
        internal static void NextFrame(Action action)
        {
            s_NextFrame.Add(action);
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            s_Behaviours.Add(behaviour);
            s_Starting.Add(behaviour);
            Send(behaviour, "Awake");
        }

        internal static Coroutine Start(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { m_Routine = routine };
            s_Coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void Stop(Coroutine coroutine)
        {
            s_Coroutines.Remove(coroutine);
        }

        private static void Step(Coroutine coroutine)
        {
            if (!coroutine.m_Routine.MoveNext())
            {
                s_Coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.m_Routine.Current as WaitForSeconds;
            coroutine.m_ResumeFrame = s_Frame + 1;
            coroutine.m_ResumeTime = s_Time + (wait != null ? wait.m_Seconds : 0f);
        }

        private static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.CreateDelegate<Action>(behaviour)();
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static float dpi
        {
            get { return 480f; }
        }
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor { get; set; } = 1f;
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return s_Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Ints[key] = value;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public class Sprite : Object
    {
    }

    public static class JsonUtility
    {
        private static JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, s_Options);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Application
    {
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }
    }

    /// <summary>
    /// A bundle is the folder of its name; an asset is the file of its name there, whatever its ending.
    /// </summary>
    public class AssetBundle : Object
    {
        private string m_Folder;

        public static AssetBundle LoadFromFile(string path)
        {
            return Directory.Exists(path) ? new AssetBundle { m_Folder = path } : null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            string[] files = Directory.GetFiles(m_Folder, name + ".*");
            if (files.Length == 0)
            {
                return null;
            }
            Object asset = typeof(T) == typeof(TextAsset) ? new TextAsset(File.ReadAllText(files[0])) : new Sprite();
            return asset as T;
        }
    }

    /// <summary>
    /// The stand-in of one Android device, there when the environment variable ANDROID_ID is set:
    /// that is its Settings.Secure android_id. Any other call that returns an object gives the object
    /// that the call names.
    /// </summary>
    public class AndroidJavaObject
    {
        private string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (Environment.GetEnvironmentVariable("ANDROID_ID") == null)
            {
                throw new InvalidOperationException("No Android device: ANDROID_ID is not set");
            }
            m_ClassName = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return Call<T>(fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Call<T>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (m_ClassName == "android.provider.Settings$Secure" && methodName == "getString" && "android_id".Equals(args[1]))
            {
                return (T)(object)Environment.GetEnvironmentVariable("ANDROID_ID");
            }
            return (T)(object)new AndroidJavaObject(m_ClassName + "." + methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
