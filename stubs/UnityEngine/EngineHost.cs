// Stand-in for the Unity engine's player loop: scenes from the host's build list, Awake / OnEnable /
// Start / Update / FixedUpdate, coroutines, delayed destruction, key presses and the phone's state.
// The host (example/ and the tests) drives it through this class; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        static int pendingLevel = -1;
        static AsyncOperation pendingAsync;
        static bool building;
        static double fixedAccumulator;
        internal static bool inFixedStep;
        internal static double time;
        internal static int frame;

        /// <summary>Every sound played (object: clip), every URL opened, in order.</summary>
        public static readonly List<string> Sounds = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Package ids the phone has installed (none by default).</summary>
        public static readonly HashSet<string> InstalledApps = new HashSet<string>();
        /// <summary>Exceptions thrown by behaviours; each is also written to standard error.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static NetworkReachability Reachability = NetworkReachability.NotReachable;
        public static bool QuitRequested;
        public static Action<string> Log;
        public static int SceneIndex = -1;
        public static string SceneName = "";

        /// <summary>Forgets the running game: objects, build list, time, phone state; loads the save at prefsPath (none: in memory).</summary>
        public static void Reset(string prefsPath)
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingDestroys.Clear(); scenes.Clear();
            keysDown.Clear(); keysPressed.Clear(); Sounds.Clear(); OpenedUrls.Clear(); InstalledApps.Clear(); Exceptions.Clear();
            pendingLevel = -1; pendingAsync = null; building = false; fixedAccumulator = 0; time = 0; frame = 0;
            Reachability = NetworkReachability.NotReachable; QuitRequested = false; SceneIndex = -1; SceneName = "";
            Time.timeScale = 1f; Application.targetFrameRate = -1; QualitySettings.vSyncCount = 1; AudioListener.volume = 1f;
            Physics.Reset();
            admob.Admob.Instance().Reset();
            PlayerPrefs.Open(prefsPath);
        }

        public static void RegisterScene(int index, string name, Action build) { scenes[index] = new KeyValuePair<string, Action>(name, build); }

        public static int SceneIndexOf(string name)
        {
            foreach (KeyValuePair<int, KeyValuePair<string, Action>> s in scenes) if (s.Value.Key == name) return s.Key;
            return -1;
        }

        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        /// <summary>The first live object of that name, active or not.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in objects) if (go.name == name) return go;
            return null;
        }

        public static void PressKey(KeyCode key) { keysPressed.Add(key); }

        /// <summary>Destroys the current scene and builds scene index, as a scene load does.</summary>
        public static void LoadScene(int index)
        {
            if (!scenes.ContainsKey(index)) throw new ArgumentException("no scene " + index + " in the build list");
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            coroutines.Clear(); pendingDestroys.Clear(); Physics.Reset();
            SceneIndex = index;
            SceneName = scenes[index].Key;
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (MonoBehaviour b in behaviours.ToArray()) Wake(b);
        }

        internal static void RequestLevel(int index) { pendingLevel = index; }
        internal static AsyncOperation RequestAsync(int index)
        {
            pendingAsync = new AsyncOperation { level = index };
            return pendingAsync;
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }

        public static void Frame()
        {
            frame++;
            keysDown.Clear();
            keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            // Frame time is fixed, not measured: timeScale divided by targetFrameRate, or by 60
            // when no rate is set, so at the defaults each frame adds 1/60 s. Unity uses the real
            // elapsed time instead.
            int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
            Time.frameDelta = Time.timeScale / rate;
            time += Time.frameDelta;

            fixedAccumulator += Time.frameDelta;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-9)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                inFixedStep = true;
                try
                {
                    RunStarts();
                    foreach (MonoBehaviour b in behaviours.ToArray()) if (b.started && Live(b)) Send(b, "FixedUpdate");
                    Physics.Step();
                }
                finally { inFixedStep = false; }
            }

            RunStarts();
            foreach (MonoBehaviour b in behaviours.ToArray()) if (b.started && Live(b)) Send(b, "Update");
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is AI.NavMeshAgent agent && agent.enabled && go.activeInHierarchy) agent.Step();

            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.resumeFrame > 0 ? frame >= c.resumeFrame : time >= c.resumeAt - 1e-9) Step(c);
            }
            coroutines.RemoveAll(c => c.done);

            foreach (KeyValuePair<Object, double> d in pendingDestroys.ToArray())
                if (d.Value <= time + 1e-9) { pendingDestroys.Remove(d); DestroyNow(d.Key); }

            if (pendingAsync != null)
            {
                AsyncOperation op = pendingAsync;
                // Progress rises 0.3 a frame and stops at 0.9, so it goes 0.3, 0.6, 0.9, and the
                // scene is built on the fourth frame. Unity has allowSceneActivation to hold a
                // load at 0.9, which this stub does not have.
                if (op.progress >= 0.9f)
                {
                    pendingAsync = null;
                    LoadScene(op.level);
                    op.progress = 1f;
                    op.isDone = true;
                }
                else op.progress = Math.Min(0.9f, op.progress + 0.3f);
            }
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                LoadScene(level);
            }
        }

        static bool Live(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void RunStarts()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b.awoken && Live(b)) { b.started = true; Send(b, "Start"); }
        }

        static MethodInfo Message(Type type, string name)
        {
            if (!messages.TryGetValue(type, out Dictionary<string, MethodInfo> table))
                messages[type] = table = new Dictionary<string, MethodInfo>();
            if (!table.TryGetValue(name, out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == name) { m = candidate; break; }
                table[name] = m;
            }
            return m;
        }

        internal static void Send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m = Message(b.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));
        }

        static string FirstFrame(Exception e)
        {
            string trace = e.StackTrace ?? "";
            int nl = trace.IndexOf('\n');
            return (nl < 0 ? trace : trace.Substring(0, nl)).Trim();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { c.done = true; return; }
            // Only WaitForSeconds waits on time. Any other yielded value, including an
            // AsyncOperation or a Coroutine, resumes next frame, whereas Unity waits for those to
            // finish.
            if (c.routine.Current is WaitForSeconds w) { c.resumeFrame = 0; c.resumeAt = time + w.seconds; }
            else c.resumeFrame = frame + 1;
        }

        static void Wake(MonoBehaviour b)
        {
            if (b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour b)
            {
                behaviours.Add(b);
                if (!building) Wake(b);
            }
        }

        static void Walk(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform child in t.children.ToArray()) Walk(child, list);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            List<GameObject> list = new List<GameObject>();
            Walk(go.transform, list);
            foreach (GameObject o in list)
            {
                if (!nowActive)
                {
                    foreach (Coroutine c in coroutines) if (c.owner.gameObject == o) c.done = true;
                }
                else if (!building && o.activeInHierarchy)
                {
                    foreach (Component c in o.components.ToArray()) if (c is MonoBehaviour b) Wake(b);
                }
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj == null) return;
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, delay < 0 ? time : time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                List<GameObject> list = new List<GameObject>();
                Walk(go.transform, list);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                foreach (GameObject o in list)
                {
                    foreach (Component c in o.components) Forget(c);
                    o.destroyed = true;
                    objects.Remove(o);
                }
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                Forget(c);
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour b)
            {
                behaviours.Remove(b);
                foreach (Coroutine co in coroutines) if (co.owner == b) co.done = true;
            }
        }

        /// <summary>Instantiate: deep-copies the hierarchy and points references inside it at the copies.</summary>
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> copies = new List<Component>();
            GameObject root = CloneTree(original, null, map, copies);
            root.transform.localPosition = position;
            root.transform.localRotation = rotation;
            foreach (Component c in copies) Remap(c, map);
            foreach (Component c in copies) if (c is MonoBehaviour b) behaviours.Add(b);
            if (!building)
                foreach (Component c in copies) if (c is MonoBehaviour b) Wake(b);
            return root;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> copies)
        {
            GameObject dst = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.parentT = parent;
            if (parent != null) parent.children.Add(dst.transform);
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component copy = (Component)c.CloneShallow();
                copy.gameObject = dst;
                if (copy is Behaviour b) { b.awoken = false; b.started = false; }
                dst.components.Add(copy);
                map[c] = copy;
                copies.Add(copy);
            }
            foreach (Transform child in src.transform.children) CloneTree(child.gameObject, dst.transform, map, copies);
            return dst;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (value is Object[] array)
                    {
                        Object[] copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] is Object e && map.TryGetValue(e, out Object m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public static class Time
    {
        internal static float frameDelta;
        public static float timeScale = 1f;
        /// <summary>
        /// Fixed at 0.02 s and read-only in this stub. In Unity 0.02 is only the default and the
        /// property can be set.
        /// </summary>
        public static float fixedDeltaTime { get { return 0.02f; } }
        /// <summary>The frame's scaled step; inside FixedUpdate, the fixed step, as in Unity.</summary>
        public static float deltaTime { get { return EngineHost.inFixedStep ? fixedDeltaTime : frameDelta; } }
        public static float time { get { return (float)EngineHost.time; } }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static NetworkReachability internetReachability { get { return EngineHost.Reachability; } }
        public static string loadedLevelName { get { return EngineHost.SceneName; } }
        public static void LoadLevel(int index) { EngineHost.RequestLevel(index); }
        public static void OpenURL(string url) { EngineHost.OpenedUrls.Add(url); }
        public static void Quit() { EngineHost.QuitRequested = true; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { EngineHost.Log?.Invoke(message == null ? "Null" : message.ToString()); }
    }

    public enum KeyCode { Space, A }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int level;
        public float progress;
        public bool isDone;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return EngineHost.RequestAsync(sceneBuildIndex); }
    }
}
