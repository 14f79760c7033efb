// Stand-in for the Unity engine's services as the game's scripts use them: time, input, scenes,
// saved preferences, resources, sound, animation state, renderers and the camera. There are no
// assets, no renderer and no device: sounds and vibration print a line, resources are blank
// placeholders. Not Unity's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message?.ToString()); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.LoadedIndex; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation();
        }
    }

    // The load happens at the end of the frame, so it is done at once as far as a script can tell.
    public class AsyncOperation
    {
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
    }

    /// <summary>Values in memory; Save writes them to a file that the next start reads back.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        static string FilePath { get { return Path.Combine(Engine.DataFolder, "playerprefs.txt"); } }

        internal static void Load() { values = KeyFile.Read(FilePath); }
        public static void Save() { KeyFile.Write(FilePath, values); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out var v) ? int.Parse(v) : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value.ToString(); }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) ? v : ""; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; }
    }

    /// <summary>A file of key=value lines, for PlayerPrefs and the ES2 stand-in.</summary>
    public static class KeyFile
    {
        public static Dictionary<string, string> Read(string path)
        {
            return !File.Exists(path) ? new Dictionary<string, string>()
                : File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public static void Write(string path, Dictionary<string, string> values)
        {
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        // There are no assets: every path loads a blank clip named by that path.
        public static Object Load(string path) { return new AudioClip { name = path }; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        [NonSerialized] public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Heard(clip);
        }

        public void Stop() { isPlaying = false; }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Heard(clip); }

        static void Heard(AudioClip clip)
        {
            Engine.Print("Sound: " + (clip == null ? "(none)" : clip.name));
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>Parameters, speed and the current state; with no controller, only Play changes the state.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        public string state = "";
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v; }
        public void Play(string stateName) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
    }

    public struct AnimatorStateInfo
    {
        readonly string name;
        internal AnimatorStateInfo(string name) { this.name = name; }
        public bool IsName(string stateName) { return stateName == name; }
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>In the main camera's view at the last frame (see Engine.Step).</summary>
        [NonSerialized] internal bool visible;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer { }

    public class ParticleRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
    }

    /// <summary>An orthographic camera: it sees orthographicSize up and down, times aspect sideways.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        internal bool Sees(Vector3 point)
        {
            var at = transform.position;
            return Math.Abs(point.x - at.x) <= orthographicSize * aspect && Math.Abs(point.y - at.y) <= orthographicSize;
        }

        public static Camera main
        {
            get { return Engine.ActiveObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Print("Vibrate"); }
    }
}
