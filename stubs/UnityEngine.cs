// A plain stand-in for the Unity engine, which cannot run here: just the engine members that the
// game's scripts call, doing what the engine does with them, and Engine.Frame(), the stand-in's own
// frame loop, which the start and the tests call once a frame. It renders nothing: each GUI draw
// is recorded as text in GUI.draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    //-----------------------------------
    //  Scene Objects And Components
    //-----------------------------------
    public class Object
    {
        public string name;

        /// <summary>
        /// This takes the object out of the scene at once, while Unity waits until the current
        /// frame's updates end; given a component rather than a GameObject it does nothing here,
        /// where Unity removes that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.objects.Remove(obj as GameObject);
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.objects.SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started = false;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class Transform
    {
        public Vector3 position;
        // Pitch (x) and yaw (y) in degrees, as the engine's Euler angles.
        public Vector3 eulerAngles;

        /// <summary>
        /// forward reads eulerAngles as they were set, so a pitch of -1 stays -1, whereas Unity
        /// reads its angles back between 0 and 360, here 359.
        /// </summary>
        public Vector3 forward
        {
            get
            {
                double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
                return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
            }
        }

        // Turns forward toward the target; a target at the transform's own position leaves it as it is.
        public void LookAt(Vector3 target)
        {
            Vector3 direction = target - position;
            if (direction.magnitude > 0)
            {
                eulerAngles = new Vector3((float)(-Math.Asin(direction.y / direction.magnitude) * 180 / Math.PI), (float)(Math.Atan2(direction.x, direction.z) * 180 / Math.PI), 0);
            }
        }
    }

    //-----------------------------------
    //  Coroutines
    //-----------------------------------
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int wakeFrame;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    //-----------------------------------
    //  The Frame Loop (the stand-in's own)
    //-----------------------------------
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        public static int frameCount = 0;

        // Ends the current scene: its objects and their coroutines stop.
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
        }

        public static void Frame()
        {
            Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            frameCount++;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.wakeFrame <= frameCount && objects.Contains(coroutine.owner.gameObject))
                {
                    Step(coroutine);
                }
            }
            // Touches are the mouse to the GUI: a touch that ends clicks where it lifts.
            GUI.draws.Clear();
            GUI.clicks = Input.touches.Where(t => t.phase == TouchPhase.Ended).Select(t => new Vector2(t.position.x, Screen.height - t.position.y)).ToList();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "OnGUI");
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Runs a script's message by name, private or not, while its object is in the scene.
        internal static void Call(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && objects.Contains(component.gameObject))
            {
                method.Invoke(component, null);
            }
        }

        // Runs a coroutine to its next yield; a WaitForSeconds wakes it at the nearest frame, at least the next.
        internal static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            // Unity resumes a WaitForSeconds once the time waited reaches it; this stub rounds it
            // to whole frames, 0.55 s at 60 frames a second waking 33 frames on.
            int frames = wait == null ? 1 : (int)Math.Round(wait.seconds / Time.deltaTime);
            coroutine.wakeFrame = frameCount + Math.Max(1, frames);
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        // The scene last loaded by LoadLevel, -1 while the start's scene runs.
        public static int loadedLevel = -1;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine("Scene " + index + " loaded");
            Engine.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime = 1f / 60;
    }

    public static class Debug
    {
        // The engine's log, kept apart from what the game shows: it goes to standard error.
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        // Kept in a file, one "key=value" a line, so values survive a restart as on a device.
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int split = line.IndexOf('=');
                    values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return values;
        }

        public static string GetString(string key)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Load();
            values[key] = value;
            File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
        }
    }

    //-----------------------------------
    //  Input
    //-----------------------------------
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        // Screen pixels from the bottom-left, as the engine reports them.
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        // Set before a frame: its touches and the buttons held.
        public static Touch[] touches = new Touch[0];
        public static List<string> buttons = new List<string>();

        public static int touchCount
        {
            get { return touches.Length; }
        }

        /// <summary>
        /// A button name that is not set up gives false here, unlike Unity, which throws an
        /// ArgumentException.
        /// </summary>
        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }
    }

    //-----------------------------------
    //  GUI (recorded, not rendered)
    //-----------------------------------
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public class Texture
    {
        public string name;
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
    }

    public static class GUI
    {
        public static List<string> draws = new List<string>();
        internal static List<Vector2> clicks = new List<Vector2>();
        internal static float angle = 0f;
        internal static Vector2 pivot;

        static void Record(string what, Rect position)
        {
            draws.Add(what + " " + position + (angle != 0 ? " turned " + angle + " about " + pivot : ""));
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Record(image.name, position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record(text, position);
        }

        // True when a click of this pass lies on the button; the first button under it takes it.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record(text == "" ? style.name : text, position);
            int click = clicks.FindIndex(position.Contains);
            if (click < 0)
            {
                return false;
            }
            clicks.RemoveAt(click);
            return true;
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.angle += angle;
            GUI.pivot = pivotPoint;
        }
    }

    //-----------------------------------
    //  Maths
    //-----------------------------------
    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            // Math.Clamp throws when min is above max, unlike Unity's Mathf.Clamp, which does not
            // throw.
            return Math.Clamp(value, min, max);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 center
        {
            get { return new Vector2(x + width / 2, y + height / 2); }
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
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

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        // The angle in degrees between two directions.
        public static float Angle(Vector3 from, Vector3 to)
        {
            // A zero-length direction makes the angle NaN here, unlike Unity, which returns 0.
            double cosine = (from.x * to.x + from.y * to.y + from.z * to.z) / (from.magnitude * to.magnitude);
            return (float)(Math.Acos(Math.Clamp(cosine, -1, 1)) * 180 / Math.PI);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }
}
