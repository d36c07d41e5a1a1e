// Unity stand-in (engine services): Input (the start sets the pointer, a second finger and keys for
// the next frame), Camera (orthographic), Physics.Raycast over box and sphere colliders, Screen,
// Application (OpenURL pauses the app, LoadLevel runs the host's scene load again), Debug,
// file-backed PlayerPrefs, Resources (placeholders), Handheld. Nothing is drawn, heard or sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, Menu, Space, Return, P, F, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public partial struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    public static partial class Input
    {
        static Vector3 nextPosition, position, nextPosition2, position2;
        static bool nextHeld, held, wasHeld, nextHeld2, held2, wasHeld2;
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>(), oldKeys = new HashSet<KeyCode>();

        // The start's hand: where the pointer is and whether its button is held, from the next frame on.
        public static void SetPointer(Vector3 screenPosition, bool buttonHeld) { nextPosition = screenPosition; nextHeld = buttonHeld; }
        // A second finger on the screen besides the pointer's, from the next frame on.
        public static void SetSecondTouch(Vector3 screenPosition, bool touching) { nextPosition2 = screenPosition; nextHeld2 = touching; }
        public static void SetKey(KeyCode key, bool down) { if (down) nextKeys.Add(key); else nextKeys.Remove(key); }

        internal static void BeginFrame()
        {
            wasHeld = held; held = nextHeld; position = nextPosition;
            wasHeld2 = held2; held2 = nextHeld2; position2 = nextPosition2;
            oldKeys = keys; keys = new HashSet<KeyCode>(nextKeys);
        }
        internal static void Reset() { nextHeld = held = wasHeld = nextHeld2 = held2 = wasHeld2 = false; nextPosition = position = nextPosition2 = position2 = Vector3.zero; nextKeys.Clear(); keys.Clear(); oldKeys.Clear(); }

        public static Vector3 mousePosition { get { return position; } }
        /// <summary>
        /// Any button other than 0 reads as never held in this stub, unlike Unity, which also
        /// tracks the right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
        /// <summary>
        /// A held pointer counts as a touch here, unlike Unity, where a mouse on a desktop build
        /// gives a touch count of 0. Each finger also stays counted for the one frame after its
        /// release, so that its Ended phase can be read.
        /// </summary>
        public static int touchCount { get { return (held || wasHeld ? 1 : 0) + (held2 || wasHeld2 ? 1 : 0); } }
        public static Touch GetTouch(int index)
        {
            // Any index other than 1 falls back to a finger that exists, unlike Unity, which
            // throws for an index past the touch count. A finger that is still held is always
            // reported as Moved, unlike Unity, which reports Stationary when the finger has not
            // moved.
            if (index == 1 || !(held || wasHeld))
                return new Touch { position = position2, fingerId = 1, phase = !wasHeld2 ? TouchPhase.Began : held2 ? TouchPhase.Moved : TouchPhase.Ended };
            return new Touch { position = position, phase = !wasHeld ? TouchPhase.Began : held ? TouchPhase.Moved : TouchPhase.Ended };
        }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !oldKeys.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !keys.Contains(key) && oldKeys.Contains(key); }
    }

    public static partial class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static int sleepTimeout;
    }

    public static partial class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public partial class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;
        public Color backgroundColor = Color.black;
        public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }
        public float aspect { get { return Screen.width / (float)Screen.height; } }

        /// <summary>
        /// The mapping is orthographic even when orthographic is false, unlike Unity, which uses a
        /// perspective projection then. For example, with size 5 on 1920x1080, the screen point
        /// (1920, 540) maps to 5 x 16/9 ≈ 8.89 units right of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Transform t = transform;
            float ox = (p.x / Screen.width * 2 - 1) * orthographicSize * aspect;
            float oy = (p.y / Screen.height * 2 - 1) * orthographicSize;
            return t.position + t.right * ox + t.up * oy + t.forward * p.z;
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Transform t = transform;
            Vector3 d = w - t.position;
            float ox = Vector3.Dot(d, t.right), oy = Vector3.Dot(d, t.up);
            return new Vector3((ox / (orthographicSize * aspect) + 1) / 2 * Screen.width, (oy / orthographicSize + 1) / 2 * Screen.height, Vector3.Dot(d, t.forward));
        }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward); }
    }

    public partial struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float best = maxDistance;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                float d;
                if (c.enabled && c.Intersect(ray, out d) && d <= best)
                {
                    best = d;
                    hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
                }
            }
            return hit.collider != null;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }

    public static partial class Application
    {
        public static string productName = "Program";
        public static string version = "1.0";
        public static string identifier = "program";
        public static int targetFrameRate = -1;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
        /// <summary>
        /// This is the working folder, unlike Unity, which gives a per-app folder chosen by the
        /// platform.
        /// </summary>
        public static string persistentDataPath { get { return Directory.GetCurrentDirectory(); } }
        // The store or browser comes to the front: the app waits in the background (stubs/UnityEngine/ShopAds.cs).
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); PlayerLoop.Pause(urlSeconds); }
        public static void Quit() { PlayerLoop.quit = true; }
        // The scene's load, which the host gives (Unity's scene file): LoadLevel runs it again after this frame.
        public static Action loadScene;
        public static void LoadLevel(int index) { Debug.Log("LoadLevel: " + index); PlayerLoop.levelToLoad = loadScene; }
        public static void LoadLevel(string name) { Debug.Log("LoadLevel: " + name); PlayerLoop.levelToLoad = loadScene; }
        // An empty 1x1 PNG named as asked.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="));
        }
    }

    public static partial class PlayerLoop
    {
        internal static Action levelToLoad;
        static bool loadingLevel;

        // Application.LoadLevel at the end of the frame: the old scene goes and the host's load builds
        // it again; the scripts' static fields, the clocks, the input and PlayerPrefs stay, as in Unity.
        static void LoadLevel()
        {
            Action load = levelToLoad;
            if (load == null) return;
            levelToLoad = null;
            loadingLevel = true;
            try { load(); } finally { loadingLevel = false; }
        }
    }

    public static partial class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }

    // Stored in one file: PLAYERPREFS_FILE, else playerprefs.txt in the working folder.
    public static partial class PlayerPrefs
    {
        static Dictionary<string, object> store;
        static string loadedFrom;

        public static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

        static Dictionary<string, object> Store
        {
            get
            {
                if (store != null && loadedFrom == FilePath) return store;
                store = new Dictionary<string, object>();
                loadedFrom = FilePath;
                if (File.Exists(loadedFrom))
                    foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length < 3) continue;
                        string key = Unescape(p[1]), v = Unescape(p[2]);
                        if (p[0] == "i") store[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (p[0] == "f") store[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else store[key] = v;
                    }
                return store;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return Store.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0); }
        public static float GetFloat(string key, float defaultValue) { object v; return Store.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return Store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { Store[key] = value; }
        public static void SetFloat(string key, float value) { Store[key] = value; }
        public static void SetString(string key, string value) { Store[key] = value ?? ""; }
        public static bool HasKey(string key) { return Store.ContainsKey(key); }
        public static void DeleteKey(string key) { Store.Remove(key); }
        public static void DeleteAll() { Store.Clear(); }
        public static void Save()
        {
            var lines = Store.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv =>
                (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape(kv.Key) + "\t" +
                Escape(kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
            File.WriteAllLines(FilePath, lines, Encoding.UTF8);
        }
        // What is stored now, for the start to show changes (not Unity API).
        public static Dictionary<string, object> Snapshot() { return new Dictionary<string, object>(Store); }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        // No asset exists here: a placeholder made once per path and type.
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        /// <summary>
        /// A path with no asset still gives an object here, unlike Unity, which returns null.
        /// Repeated calls with the same path and type return the same cached placeholder.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string key = type.Name + ":" + path;
            Object o;
            if (loaded.TryGetValue(key, out o)) return o;
            string name = path.Split('/').Last();
            if (type == typeof(GameObject)) o = GameObject.MakePlaceholder(name);
            else if (typeof(Component).IsAssignableFrom(type)) o = GameObject.MakePlaceholder(name).GetComponent(type);
            else { o = (Object)Activator.CreateInstance(type); o.name = name; o.placeholder = true; }
            loaded[key] = o;
            return o;
        }
    }

    public static partial class Handheld
    {
        public static int vibrations;
        public static void Vibrate() { vibrations++; }
    }
}
