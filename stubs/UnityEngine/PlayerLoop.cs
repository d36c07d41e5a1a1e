// Unity stand-in (the player loop): what Unity's engine does each frame, made by one static call.
// Awake on add/instantiate, Start before the first update, FixedUpdate as often as due (0.02 s),
// Update, LateUpdate, due Invoke/InvokeRepeating calls by method name, then pending Destroys.
// An exception in a script's callback is printed with its stack and the loop goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        public const float FrameTime = 1f / 60f;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        class Pending { public MonoBehaviour target; public string method; public float due, repeat; }
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        // Exceptions that scripts threw inside callbacks (printed as they happen).
        public static readonly List<Exception> exceptions = new List<Exception>();
        public static bool quit;

        internal static void Register(MonoBehaviour b) { behaviours.Add(b); }

        // Runs one frame.
        public static void Frame()
        {
            Resume();
            Input.BeginFrame();
            Time.Advance(FrameTime);
            behaviours.RemoveAll(b => b.destroyed);
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour b in now)
                if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
            {
                Time.BeginFixed();
                foreach (MonoBehaviour b in now) if (b.started && Runs(b)) Call(b, "FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
                Time.EndFixed();
            }
            foreach (MonoBehaviour b in now) if (b.started && Runs(b)) Call(b, "Update");
            foreach (MonoBehaviour b in now) if (b.started && Runs(b)) Call(b, "LateUpdate");
            ParticleSystem.TickAll(Time.deltaTime);
            foreach (Pending p in invokes.Where(p => p.due <= Time.time + 1e-5f).ToList())
            {
                if (p.repeat > 0) p.due += p.repeat; else invokes.Remove(p);
                if (p.target.destroyed) { invokes.Remove(p); continue; }
                Call(p.target, p.method, true);
            }
            foreach (var d in destroys.Where(d => d.Value <= Time.time + 1e-5f).ToList())
            {
                destroys.Remove(d);
                d.Key.DestroyNow();
            }
            LoadLevel();
        }

        // Runs frames while the game has not quit.
        public static void Run(int frames) { for (int i = 0; i < frames && !quit; i++) Frame(); }

        // Ends the loop as Unity's player does: PlayerPrefs are written.
        public static void End() { PlayerPrefs.Save(); }

        // A new empty scene and clock, and the scripts' static fields as at launch, as when the app
        // starts again (PlayerPrefs stay as they are stored).
        // (Within Application.LoadLevel only the scene goes: statics, clocks and input stay.)
        public static void Reset()
        {
            if (!loadingLevel) RestoreStatics();
            GameObject.ClearScene();
            behaviours.Clear(); invokes.Clear(); destroys.Clear();
            if (loadingLevel) return;
            exceptions.Clear();
            quit = false;
            pausedFor = 0; onResume = null; levelToLoad = null;
            Time.Reset();
            Input.Reset();
        }

        static List<KeyValuePair<FieldInfo, object>> launchStatics;

        // The game's scripts are in the global namespace; their static fields are kept as at launch.
        static void RestoreStatics()
        {
            if (launchStatics == null)
            {
                launchStatics = new List<KeyValuePair<FieldInfo, object>>();
                foreach (Type t in typeof(PlayerLoop).Assembly.GetTypes())
                {
                    if (t.Namespace != null || t.Name.StartsWith("<") || t.IsGenericTypeDefinition) continue;
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<")) launchStatics.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
                }
                return;
            }
            foreach (var kv in launchStatics) kv.Key.SetValue(null, Copy(kv.Value));
        }

        static object Copy(object v)
        {
            if (v is Array) return ((Array)v).Clone();
            if (v is System.Collections.IList && v.GetType().IsGenericType)
            {
                var l = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                foreach (object e in (System.Collections.IList)v) l.Add(e);
                return l;
            }
            return v;
        }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void Call(MonoBehaviour b, string name) { Call(b, name, false); }
        internal static void Call(MonoBehaviour b, string name, bool invoked)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null)
            {
                if (invoked) Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            try { m.Invoke(b, null); }
            catch (TargetInvocationException e)
            {
                exceptions.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            methods[key] = m;
            return m;
        }

        internal static void AddInvoke(MonoBehaviour b, string name, float time, float repeat)
        {
            if (b.IsPlaceholder) return;
            invokes.Add(new Pending { target = b, method = name, due = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour b, string name) { invokes.RemoveAll(p => p.target == (object)b && (name == null || p.method == name)); }
        internal static bool IsInvoking(MonoBehaviour b, string name) { return invokes.Any(p => p.target == (object)b && (name == null || p.method == name)); }
        internal static void ScheduleDestroy(Object o, float t) { destroys.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
    }

    public static partial class Time
    {
        static bool inFixed;
        static float frameDelta;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float time { get; private set; }
        public static float fixedTime { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// This is the stepped clock, which advances FrameTime per Frame call whatever the wall
        /// time, unlike Unity, which reports real seconds since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        /// <summary>
        /// This equals time and is not reset by a level load, unlike Unity, which counts from the
        /// last level load.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        public static int frameCount { get; private set; }
        public static float deltaTime { get { return inFixed ? fixedDeltaTime : frameDelta; } }
        public static float unscaledDeltaTime { get { return PlayerLoop.FrameTime; } }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledTime += dt;
            frameDelta = dt * timeScale;
            time += frameDelta;
        }
        internal static void BeginFixed() { inFixed = true; fixedTime += fixedDeltaTime; }
        internal static void EndFixed() { inFixed = false; }
        internal static void Reset() { time = fixedTime = unscaledTime = frameDelta = 0; frameCount = 0; timeScale = 1; }
    }
}
