// Stand-in for the UnityEngine services and components the scripts call besides objects and physics:
// PlayerPrefs (kept in memory for the run), Input, Camera, Application (the browser that OpenURL would
// open is only named), Debug, AudioSource (no sound is made), Animator and Sprite (blank placeholders).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>0 for a key never set.</summary>
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static float GetFloat(string key) => floats.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => floats[key] = value;

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }
    }

    public static class Input
    {
        /// <summary>The pointer, set by the start; the stand-in's screen counts in world units.</summary>
        public static Vector3 mousePosition;
    }

    /// <summary>An orthographic camera whose screen counts in world units.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position) => new Ray(position);
    }

    public static class Application
    {
        public static void OpenURL(string url) => System.Console.WriteLine("(browser) would open " + url);

        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Component
    {
        public void SetBool(string name, bool value) => System.Console.WriteLine($"(animator) {name} = {value}");
    }

    public class Sprite : Object
    {
    }
}
