// Stand-in for the Unity engine: Time, Input, Screen, Application, SystemInfo, Debug, PlayerPrefs and SceneManager.
// Time advances by Engine's fixed step; Input is set from outside (the start or a test); PlayerPrefs are saved to a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Advances with the frame step, not with wall-clock time as in Unity, though it is
        /// unaffected by timeScale.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;
        public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        internal static void Advance()
        {
            deltaTime = Engine.FrameTime * timeScale;
            time += deltaTime; unscaledTime += Engine.FrameTime; frameCount++;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = 0; timeScale = 1; frameCount = 0; }
    }

    public enum KeyCode { None, Escape, Space, Return, LeftArrow, RightArrow, UpArrow, DownArrow, Mouse0 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Held and pressed keys, buttons, the mouse, touches and axes, as the player's hand sets them for the next frame.
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition { get; set; }
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int i) => touches[i];
        public static bool GetKeyDown(KeyCode k) => down.Contains(k.ToString());
        public static bool GetKeyDown(string k) => down.Contains(k);
        public static bool GetKey(KeyCode k) => held.Contains(k.ToString());
        public static bool GetKey(string k) => held.Contains(k);
        public static bool GetButtonDown(string b) => down.Contains(b);
        public static bool GetMouseButton(int b) => held.Contains("Mouse" + b);
        public static bool GetMouseButtonDown(int b) => down.Contains("Mouse" + b);
        public static bool GetMouseButtonUp(int b) => up.Contains("Mouse" + b);
        /// <summary>
        /// Unset names give 0 or false here; Unity throws an ArgumentException for an axis or
        /// button that is not in its input settings.
        /// </summary>
        public static float GetAxis(string a) => axes.TryGetValue(a, out var v) ? v : 0f;

        /// <summary>Presses a key or button for one frame ("Escape", "Mouse0", "Fire1").</summary>
        public static void Press(string key) { down.Add(key); held.Add(key); }
        public static void Release(string key) { up.Add(key); held.Remove(key); }
        internal static void EndFrame()
        {
            down.Clear(); up.Clear();
            for (int i = touches.Count - 1; i >= 0; i--)
                if (touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Canceled) touches.RemoveAt(i);
                else { var t = touches[i]; t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; touches[i] = t; }
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static int sleepTimeout { get; set; }
    }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool quit { get; private set; }
        /// <summary>
        /// Only sets a flag and logs; nothing stops, unlike a Unity player build, which closes.
        /// </summary>
        public static void Quit() { quit = true; Debug.Log("Application.Quit"); }
    }

    public static class SystemInfo
    {
        // A stable id of this machine.
        public static string deviceUniqueIdentifier =>
            BitConverter.ToString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).Replace("-", "").ToLowerInvariant();
    }

    public static class Debug
    {
        public static readonly List<string> logs = new List<string>();
        /// <summary>
        /// Lines only go into logs, exceptions cut to their first stack line; Unity prints to its
        /// console.
        /// </summary>
        public static void Log(object m) => Add("" + m);
        public static void LogError(object m) => Add("Error: " + m);
        public static void LogException(Exception e) => Add("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        static void Add(string s) => logs.Add(s);
    }

    // Saved to a file at every change, so a second start sees the first one's saves. The file is a setting.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> data;
        static string loadedFrom;
        public static string FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.json";

        static Dictionary<string, object> Data
        {
            get
            {
                if (data == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    data = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) : new Dictionary<string, object>();
                }
                return data;
            }
        }
        static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, Formatting.Indented));

        public static int GetInt(string k) => GetInt(k, 0);
        public static int GetInt(string k, int d) => Data.TryGetValue(k, out var v) && (v is long || v is int) ? Convert.ToInt32(v) : d;
        public static float GetFloat(string k, float d = 0f) => Data.TryGetValue(k, out var v) && v is double x ? (float)x : d;
        public static string GetString(string k) => GetString(k, "");
        public static string GetString(string k, string d) => Data.TryGetValue(k, out var v) && v is string s ? s : d;
        public static void SetInt(string k, int v) { Data[k] = (long)v; Save(); }
        public static void SetFloat(string k, float v) { Data[k] = (double)v; Save(); }
        public static void SetString(string k, string v) { Data[k] = v; Save(); }
        public static bool HasKey(string k) => Data.ContainsKey(k);
        public static IEnumerable<KeyValuePair<string, object>> All() => Data.OrderBy(p => p.Key);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    // Scenes are built by the builders that the start registers, by build index and name.
    public static class SceneManager
    {
        static readonly Dictionary<int, (string name, Action build)> builders = new Dictionary<int, (string, Action)>();
        static Scene active = new Scene { buildIndex = -1, name = "" };

        public static void Register(int index, string name, Action build) => builders[index] = (name, build);
        public static Scene GetActiveScene() => active;
        public static void LoadScene(int index) => Engine.pendingScene = index;
        public static void LoadScene(string name) => Engine.pendingScene = name;
        public static AsyncOperation LoadSceneAsync(int index) { LoadScene(index); return Pending(); }
        public static AsyncOperation LoadSceneAsync(string name) { LoadScene(name); return Pending(); }
        static AsyncOperation Pending() { var op = new AsyncOperation(); loading.Add(op); return op; }
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

        /// <summary>Builds the scene at once (the start uses it for the first scene; scripts' loads wait for the frame's end).</summary>
        public static void LoadNow(object scene)
        {
            var entry = scene is int i ? builders.Where(b => b.Key == i) : builders.Where(b => b.Value.name == (string)scene);
            // An unregistered scene throws here; Unity only logs an error for a scene that is not
            // in the build.
            if (!entry.Any()) throw new ArgumentException("Scene '" + scene + "' is not registered.");
            var e = entry.First();
            active = new Scene { buildIndex = e.Key, name = e.Value.name };
            Debug.Log("Loaded scene " + e.Key + " " + e.Value.name);
            Engine.Build(e.Value.build);
            foreach (var op in loading) op.isDone = true;
            loading.Clear();
        }
    }
}
