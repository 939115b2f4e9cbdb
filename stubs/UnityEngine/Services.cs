// Stand-in for the Unity engine (UnityEngine): Time, Input, Screen, Debug, Application, PlayerPrefs and attributes, written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using EngineStandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// A fixed engine step times timeScale, not the measured time of the last frame as in
        /// Unity.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
        public static float time { get; internal set; }
        public static int frameCount { get { return Engine.Frame; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here, unlike Unity, which reports the current window or display
        /// size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Out.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Engine.Error("Error: " + (message == null ? "Null" : message.ToString())); }
    }

    public static class Application
    {
        /// <summary>
        /// Always false in this stub, while Unity gives true when running inside the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string loadedLevelName { get { return Engine.LoadedScene; } }
        public static void OpenURL(string url) { Engine.Out.WriteLine("OpenURL " + url); }
        public static void LoadLevel(string name) { Engine.Defer(() => Engine.LoadScene(name)); }
        public static void Quit()
        {
            Engine.Out.WriteLine("Application.Quit");
            Engine.QuitRequested = true;
            PlayerPrefs.SaveIfLoaded();
        }
    }

    // Kept in <PLAYERPREFS_DIR or LocalApplicationData/runner-game>/playerprefs.json, read on first use.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> data;
        static string file;

        internal static void Drop() { data = null; file = null; }

        static Dictionary<string, string> Data
        {
            get
            {
                if (data != null) return data;
                var dir = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "runner-game");
                file = Path.Combine(dir, "playerprefs.json");
                try { if (File.Exists(file)) data = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)); }
                catch (Exception) { data = null; }
                return data ?? (data = new Dictionary<string, string>());
            }
        }

        public static void SetString(string key, string value) { Data[key] = value ?? ""; }
        public static string GetString(string key) { return Data.TryGetValue(key, out var v) ? v : ""; }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }

        public static void Save()
        {
            var d = Data;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(d, new JsonSerializerOptions { WriteIndented = true }));
        }

        internal static void SaveIfLoaded() { if (data != null) Save(); }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
