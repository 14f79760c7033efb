// Stand-in for the Unity engine's player loop, for the host that runs the game's scripts outside
// Unity: named scenes, the frame (Awake, Start, Update, physics, invokes, coroutines, what the
// camera sees, destroys, scene loads), messages by name, Instantiate and the host's input (keys,
// taps, quit, pause). Not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int frame; }

        static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        static bool building;
        static string pendingScene;
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static float time;
        // Game time is a float sum of frame times: a timer due within this is due.
        const float Epsilon = 1e-4f;
        internal static int frame;

        /// <summary>Every line the engine printed (Debug.Log, sounds, scene changes, errors).</summary>
        public static readonly List<string> Lines = new List<string>();
        /// <summary>Exceptions thrown by scripts; as in Unity, they are printed and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static TextWriter Output = Console.Out;
        /// <summary>Where PlayerPrefs and ES2 keep their files.</summary>
        public static string DataFolder { get; private set; }
        public static string LoadedScene { get; private set; }
        /// <summary>The last scene name that the scripts asked to load, with or without a scene for it.</summary>
        public static string LastLoadRequest { get; private set; }
        internal static int LoadedIndex { get { return sceneNames.IndexOf(LoadedScene); } }

        public static void Print(string line)
        {
            Lines.Add(line);
            Output.WriteLine(line);
        }

        /// <summary>A fresh start of the program: no scenes, objects or timers; saved data read back.</summary>
        public static void Reset(string dataFolder, int seed = 1)
        {
            DataFolder = dataFolder;
            Directory.CreateDirectory(dataFolder);
            sceneNames.Clear(); sceneBuilders.Clear(); objects.Clear();
            invocations.Clear(); routines.Clear(); destroys.Clear(); pressed.Clear(); keysDown.Clear();
            Physics2D.contacts.Clear();
            Lines.Clear(); Errors.Clear();
            pendingScene = LoadedScene = LastLoadRequest = null;
            time = 0f; frame = 0;
            Time.timeScale = 1f; Time.deltaTime = 0f;
            AudioListener.pause = false;
            Random.generator = new System.Random(seed);
            PlayerPrefs.Load();
        }

        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilders[name] = build;
        }

        /// <summary>Replaces the current scene at once; the scene's Awakes run after it is built.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in objects) MarkDestroyed(go);
            objects = new List<GameObject>();
            invocations.Clear(); routines.Clear(); destroys.Clear(); Physics2D.contacts.Clear();
            LoadedScene = name;
            building = true;
            try { sceneBuilders[name](); }
            finally { building = false; }
            Print("Scene: " + name);
            foreach (var go in objects.ToList()) AwakeOwn(go);
        }

        internal static void RequestLoad(string name)
        {
            LastLoadRequest = name;
            if (sceneBuilders.ContainsKey(name)) pendingScene = name;
            else Print("LoadLevel: " + name + " (no scene of that name here)");
        }

        /// <summary>Takes a template out of the scene: Instantiate copies it in.</summary>
        public static GameObject Prefab(GameObject template)
        {
            foreach (var t in Hierarchy(template.transform))
            {
                t.gameObject.inScene = false;
                objects.Remove(t.gameObject);
            }
            return template;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return objects.Where(g => g.activeInHierarchy).ToList();
        }

        static IEnumerable<Transform> Hierarchy(Transform root)
        {
            yield return root;
            foreach (var child in root.children.ToList())
                foreach (var t in Hierarchy(child)) yield return t;
        }

        static void AwakeAll(GameObject root)
        {
            foreach (var t in Hierarchy(root.transform)) AwakeOwn(t.gameObject);
        }

        static void AwakeOwn(GameObject go)
        {
            if (go.activeInHierarchy)
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Call(mb, "Awake", null, false);
        }

        internal static void Activated(GameObject go)
        {
            if (!building && go.inScene && go.activeInHierarchy) AwakeAll(go);
        }

        internal static void Added(Component c)
        {
            if (!building && c.gameObject.inScene && c.gameObject.activeInHierarchy && c is MonoBehaviour mb) Awake(mb);
        }

        // ---- the frame -------------------------------------------------------------------------

        /// <summary>One frame of dt real seconds; scripts see dt times Time.timeScale.</summary>
        public static void Step(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            frame++;
            keysDown = new HashSet<KeyCode>(pressed);
            pressed.Clear();
            var behaviours = Behaviours();
            foreach (var mb in behaviours)
                if (Runs(mb) && !mb.started) { mb.started = true; Call(mb, "Start", null, false); }
            // Physics takes one step per frame with the frame's scaled time in this stub, while
            // Unity steps physics on a fixed timestep, zero or more times a frame.
            Physics2D.Step(Time.deltaTime);
            foreach (var mb in behaviours)
                if (Runs(mb) && mb.started) Call(mb, "Update", null, false);
            RunTimers();
            See();
            foreach (var d in destroys.Where(d => d.Value <= time + Epsilon).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
            keysDown.Clear();
        }

        /// <summary>Runs frames of dt seconds until the given real time has passed.</summary>
        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += dt) Step(dt);
        }

        /// <summary>A renderer that comes into the main camera's view gets OnBecameVisible, once until it leaves.</summary>
        static void See()
        {
            var camera = Camera.main;
            foreach (var go in objects.ToList())
                foreach (var renderer in go.components.OfType<Renderer>().ToList())
                {
                    bool seen = camera != null && renderer.enabled && go.activeInHierarchy && camera.Sees(go.transform.position);
                    // Only OnBecameVisible is sent here. Unity also sends OnBecameInvisible when a
                    // renderer leaves the view, and this stub never does.
                    if (seen && !renderer.visible) Send(go, "OnBecameVisible", null, false, false);
                    renderer.visible = seen;
                }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.inScene && mb.gameObject.activeInHierarchy;
        }

        // ---- invokes and coroutines ------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == owner && i.method == method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            Advance(routine);
            return new Coroutine();
        }

        static void Advance(Routine routine)
        {
            bool more;
            try { more = routine.body.MoveNext(); }
            catch (Exception e) { Fail(e); more = false; }
            routines.Remove(routine);
            if (!more) return;
            // Only WaitForSeconds holds a routine for its time here. Any other yielded value, a
            // nested Coroutine included, waits just one frame, while Unity waits for a yielded
            // coroutine to finish.
            var wait = routine.body.Current as WaitForSeconds;
            routine.until = wait != null ? time + wait.seconds : time;
            routine.frame = frame + 1;
            routines.Add(routine);
        }

        static void RunTimers()
        {
            foreach (var i in invocations.ToList())
            {
                if (i.owner == null) { invocations.Remove(i); continue; }
                if (i.due > time + Epsilon || !invocations.Contains(i)) continue;
                if (i.repeat < 0f) invocations.Remove(i);
                else i.due += i.repeat;
                Call(i.owner, i.method, null, false);
            }
            foreach (var r in routines.ToList())
            {
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (frame >= r.frame && time + Epsilon >= r.until) Advance(r);
            }
        }

        // ---- messages --------------------------------------------------------------------------

        /// <summary>Calls the named method on every script of the object, as SendMessage does.</summary>
        internal static bool Send(GameObject go, string method, object value, bool hasValue, bool requireReceiver)
        {
            bool received = false;
            if (go == null) return false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.destroyed || Find(mb.GetType(), method).Length == 0) continue;
                received = true;
                Call(mb, method, value, hasValue);
            }
            if (!received && requireReceiver) Print("SendMessage " + method + " has no receiver on " + go.name);
            return received;
        }

        static MethodInfo[] Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (!methods.TryGetValue(key, out var found))
            {
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1));
                methods[key] = found = list.ToArray();
            }
            return found;
        }

        /// <summary>Calls a method by name, private ones too; a value goes to a one-parameter method.</summary>
        internal static object Call(MonoBehaviour target, string name, object value, bool hasValue)
        {
            var candidates = Find(target.GetType(), name);
            var method = candidates.FirstOrDefault(m => m.GetParameters().Length == (hasValue ? 1 : 0)) ?? candidates.FirstOrDefault();
            if (method == null) return null;
            var parameters = method.GetParameters();
            var type = parameters.Length == 0 ? null : parameters[0].ParameterType;
            object[] args = type == null ? null
                : new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { Fail(e.InnerException); return null; }
        }

        static void Fail(Exception e)
        {
            Errors.Add(e);
            Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        // ---- destroy and instantiate -----------------------------------------------------------

        internal static void Destroy(Object obj, float delay, bool endOfFrame)
        {
            if (obj == null) return;
            destroys.Add(new KeyValuePair<Object, float>(obj, endOfFrame ? float.MinValue : time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is Component c)
            {
                Destroyed(c);
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)obj;
            go.transform.parent = null;
            foreach (var t in Hierarchy(go.transform))
            {
                MarkDestroyed(t.gameObject);
                objects.Remove(t.gameObject);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (var component in go.components.ToList()) Destroyed(component);
            go.destroyed = true;
        }

        // As in Unity, a script that has woken gets OnDestroy as it goes.
        static void Destroyed(Component component)
        {
            if (component is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy", null, false);
            component.destroyed = true;
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            var copy = CloneTree(original.transform, null, map, pairs);
            copy.name = original.name + "(Clone)";
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Activated(copy);
            return copy;
        }

        static GameObject CloneTree(Transform source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            // For each object, only name, tag, layer, active flag and position are copied, and
            // rotation only for the root. Unity's Instantiate copies every object's whole
            // transform, scale included.
            var go = new GameObject(source.gameObject.name) { tag = source.gameObject.tag, layer = source.gameObject.layer };
            go.active = source.gameObject.active;
            go.transform.position = source.position;
            go.transform.parent = parent;
            map[source.gameObject] = go;
            foreach (var component in source.gameObject.components)
            {
                var copy = component is Transform ? go.transform : (Component)Activator.CreateInstance(component.GetType(), true);
                copy.gameObject = go;
                if (!(component is Transform)) go.components.Add(copy);
                map[component] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(component, copy));
            }
            foreach (var child in source.children) CloneTree(child, go.transform, map, pairs);
            return go;
        }

        // Copies what Unity would serialize: public fields of scripts, and the engine's own state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private script fields are skipped even when marked SerializeField, while
                    // Unity copies them into the clone.
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !(f.IsPublic || t.Assembly == typeof(Engine).Assembly)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var copy) ? copy : o;
            if (value is Array array)
            {
                var result = (Array)array.Clone();
                for (int i = 0; i < result.Length; i++) result.SetValue(Remap(result.GetValue(i), map), i);
                return result;
            }
            // A collection is copied through its constructor without remapping its elements. A
            // List of objects inside the template therefore still points at the template's
            // objects, where Unity would point it at the clone's.
            if (value is ICollection) return Activator.CreateInstance(value.GetType(), value);
            // Any other reference, such as an instance of a Serializable class, is shared by the
            // original and the copy. Unity gives the clone its own instance.
            return value;
        }

        // ---- the host's input ------------------------------------------------------------------

        public static void Press(KeyCode key) { pressed.Add(key); }

        /// <summary>A tap as NGUI delivers it: OnClick, only to an active object whose BoxCollider is on.</summary>
        public static bool Tap(GameObject go)
        {
            // No ray is cast here, so a collider covered by another widget still takes the tap,
            // where NGUI's camera would deliver it to the covering widget instead.
            var box = go == null ? null : go.GetComponent<BoxCollider>();
            if (box == null || !box.enabled || !go.activeInHierarchy) return false;
            Send(go, "OnClick", null, false, false);
            return true;
        }

        /// <summary>Sends a message to every script of every scene object.</summary>
        public static void Broadcast(string method, object value, bool hasValue)
        {
            foreach (var go in ActiveObjects()) Send(go, method, value, hasValue, false);
        }

        /// <summary>The program ends: OnApplicationQuit everywhere, then PlayerPrefs are written.</summary>
        public static void Quit()
        {
            Broadcast("OnApplicationQuit", null, false);
            PlayerPrefs.Save();
        }

        public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused, true); }

        public static IEnumerable<GameObject> SceneObjects() { return objects.ToList(); }
        public static Component[] ComponentsOf(GameObject go) { return go.components.Where(c => !c.destroyed).ToArray(); }
    }

    public sealed class Coroutine { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
