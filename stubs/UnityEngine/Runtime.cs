// Stand-in for Unity's runtime services: Time, Input (fed by the start), Application, Display, Screen,
// QualitySettings, RenderSettings, Resources, Debug, PlayerPrefs (a plain text file) and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static float frameTime = 1f / 30f;
        internal static double now;

        public static float timeScale = 1f;

        /// <summary>
        /// This is a fixed 1/30 second scaled by timeScale, where Unity measures each frame's real
        /// duration.
        /// </summary>
        public static float deltaTime
        {
            get { return frameTime * timeScale; }
        }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow,
        RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 acceleration;
        public static bool multiTouchEnabled = true;

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        /// <summary>
        /// An axis set through SetAxis wins. Otherwise Vertical and Horizontal jump straight to -1,
        /// 0 or 1 from the keys, without Unity's smoothing, and any other name gives 0 where Unity
        /// throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float value;
            if (axes.TryGetValue(axisName, out value))
            {
                return value;
            }
            if (axisName == "Vertical")
            {
                return KeyAxis(KeyCode.W, KeyCode.UpArrow) - KeyAxis(KeyCode.S, KeyCode.DownArrow);
            }
            if (axisName == "Horizontal")
            {
                return KeyAxis(KeyCode.D, KeyCode.RightArrow) - KeyAxis(KeyCode.A, KeyCode.LeftArrow);
            }
            return 0f;
        }

        static float KeyAxis(KeyCode key, KeyCode arrow)
        {
            return GetKey(key) || GetKey(arrow) ? 1f : 0f;
        }

        // What the start feeds in, as a device would.
        public static void PressKey(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            held.Remove(key);
            up.Add(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor, WindowsPlayer, OSXPlayer, LinuxPlayer, IPhonePlayer, Android, WebGLPlayer
    }

    public static class Application
    {
        static int frameRate = -1;

        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static bool quitRequested;

        /// <summary>
        /// Unlike Unity, setting this also logs the new value.
        /// </summary>
        public static int targetFrameRate
        {
            get { return frameRate; }
            set { frameRate = value; Debug.Log("Application: target frame rate " + value); }
        }

        public static int loadedLevel
        {
            get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; }
        }

        /// <summary>
        /// This only logs the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application: open " + url);
        }

        /// <summary>
        /// This only logs and raises quitRequested, where Unity's player quits the application.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application: quit");
            quitRequested = true;
        }
    }

    /// <summary>
    /// The player's display: 1920x1080.
    /// </summary>
    public class Display
    {
        public static Display main = new Display();
        public int systemWidth = 1920;
        public int systemHeight = 1080;
    }

    /// <summary>
    /// The size last set is kept (in PlayerPrefs), and the next launch starts at it.
    /// </summary>
    public static class Screen
    {
        public static int width
        {
            get { return PlayerPrefs.GetInt("Screen width", Display.main.systemWidth); }
        }

        public static int height
        {
            get { return PlayerPrefs.GetInt("Screen height", Display.main.systemHeight); }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            PlayerPrefs.SetInt("Screen width", width);
            PlayerPrefs.SetInt("Screen height", height);
            Debug.Log("Screen: " + width + "x" + height + (fullscreen ? " fullscreen" : ""));
        }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// This only logs the index: no setting changes, and applyExpensiveChanges is ignored.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            Debug.Log("QualitySettings: level " + index);
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    public static class Resources
    {
        /// <summary>
        /// This does nothing and returns nothing, where Unity starts an unload and returns its
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    /// <summary>
    /// Kept as lines of "type key value" (tab separated) in the file PLAYERPREFS_FILE names, else
    /// playerprefs.txt in the working folder; each change is written at once.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<char, string>> values;
        static string loadedFrom;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                // The file is read again whenever PLAYERPREFS_FILE names another path, so one
                // process can switch between prefs files, where Unity keeps one store.
                if (values == null || loadedFrom != FilePath)
                {
                    values = new Dictionary<string, KeyValuePair<char, string>>();
                    loadedFrom = FilePath;
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            string[] parts = line.Split('\t');
                            if (parts.Length == 3)
                            {
                                values[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
                            }
                        }
                    }
                }
                return values;
            }
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        static string Get(string key, char type)
        {
            KeyValuePair<char, string> value;
            return Values.TryGetValue(key, out value) && value.Key == type ? value.Value : null;
        }

        static void Set(string key, char type, string value)
        {
            Values[key] = new KeyValuePair<char, string>(type, value);
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> entry in Values)
            {
                sb.Append(entry.Value.Key).Append('\t').Append(Escape(entry.Key)).Append('\t').Append(Escape(entry.Value.Value)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value = Get(key, 'i');
            return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string value = Get(key, 'f');
            return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, 's') ?? defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, 's', value);
        }
    }
}
