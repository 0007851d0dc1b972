// The start: builds the scene named on the command line and plays the engine's part, reading one
// command a line from standard input (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        // Both the current thread and any new thread use the invariant culture, so float.Parse and
        // every printed float use '.' as the decimal point on any machine; under a comma-decimal
        // culture, "0.5" would not parse as one half.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The default save path depends on the working directory: example/prefs.txt when run from
        // the folder above example, prefs.txt when run inside it. The scene defaults to "0", the
        // first build index.
        string scene = "0", prefs = Directory.Exists("example") ? "example/prefs.txt" : "prefs.txt";
        bool online = false, log = false;
        List<string> installed = new List<string>();
        int? seed = null;
        // Options that take a value read the next argument with ++i, so a missing value throws
        // IndexOutOfRangeException, which nothing here catches. Any word that is not an option
        // becomes the scene, and the last such word wins.
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--prefs": prefs = args[++i]; break;
                case "--online": online = true; break;
                // --installed may repeat; each value is split on commas and the names accumulate.
                case "--installed": installed.AddRange(args[++i].Split(',')); break;
                case "--seed": seed = int.Parse(args[++i]); break;
                case "--log": log = true; break;
                default: scene = args[i]; break;
            }
        }
        // Boot resets the engine host, so the options from the command line are applied only after
        // it.
        Scenes.Boot(prefs);
        if (online) EngineHost.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        EngineHost.InstalledApps.UnionWith(installed);
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        if (log) EngineHost.Log = message => Console.WriteLine("log: " + message);
        // Only an ArgumentException from opening the scene is reported, with exit code 1; any
        // other exception escapes Main.
        try { Scenes.Open(scene); }
        catch (ArgumentException e) { Console.WriteLine("error: " + e.Message); return 1; }
        Console.WriteLine("scene " + EngineHost.SceneName + " (" + EngineHost.SceneIndex + ")");

        string line;
        // Reads until end of input. Repeated spaces are harmless because empty entries are
        // dropped, lines starting with '#' are skipped, and "quit" ends the run with exit code 0.
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            if (w[0] == "quit") break;
            // A failing command prints one error line and the loop goes on. Exceptions raised
            // inside a method called through reflection arrive wrapped in
            // TargetInvocationException, so the inner message is printed instead.
            try { Console.Write(Command(w)); }
            catch (Exception e) { Console.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException.Message : e.Message)); }
        }
        return 0;
    }

    /// <summary>
    /// Returns the text to print, or "" for commands that only change state. Missing words throw
    /// IndexOutOfRangeException, and bad numbers throw FormatException; the loop in Main reports
    /// both.
    /// </summary>
    static string Command(string[] w)
    {
        switch (w[0])
        {
            case "run":
                StringBuilder loads = new StringBuilder();
                // "run N" advances N frames, default 1, and zero or a negative count runs none.
                // The scene index is compared before and after each frame, so every scene change
                // gets its own line, even several within one run.
                for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0; i--)
                {
                    int scene = EngineHost.SceneIndex;
                    EngineHost.Frame();
                    if (EngineHost.SceneIndex != scene) loads.Append("scene " + EngineHost.SceneName + " (" + EngineHost.SceneIndex + ")\n");
                }
                return loads.ToString();
            case "key":
                // Enum.Parse is case-sensitive and throws on a name that KeyCode lacks.
                EngineHost.PressKey(Enum.Parse<KeyCode>(w[1]));
                return "";
            case "axis":
                InputManager.SetAxis(w[1], w[2], float.Parse(w[3]));
                return "";
            case "press":
                // The words after the method name are joined again with single spaces, so an
                // argument may contain spaces.
                return Press(w[1], w.Length > 2 ? string.Join(" ", w.Skip(2)) : "");
            case "slider":
                GameObject go = Find(w[1]);
                // A Slider is tried first; otherwise the object is taken to have a Scrollbar.
                if (go.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(w[2]);
                else go.GetComponent<Scrollbar>().value = float.Parse(w[2]);
                return "";
            case "move":
                // Sets the world position, not the local one.
                Find(w[1]).transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
                return "";
            case "screen":
                return Screen();
            case "prefs":
                return string.Concat(PlayerPrefs.All.Select(p => p.Key + " = " + p.Value + "\n"));
            case "static":
                // Splits at the last dot, so "static Time.timeScale" gives class Time and member
                // timeScale, and a dotted class name stays whole. A name with no dot makes
                // Substring(0, -1) throw.
                int dot = w[1].LastIndexOf('.');
                string className = w[1].Substring(0, dot);
                // The game's assembly, the one holding TopBar, is searched first, then
                // UnityEngine's with "UnityEngine." prefixed; Time therefore resolves to
                // UnityEngine.Time.
                Type type = typeof(TopBar).Assembly.GetType(className) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + className) ?? throw new ArgumentException("no class " + className);
                // Public and non-public static fields and properties are both found; if several
                // match, the first is used.
                MemberInfo member = type.GetMember(w[1].Substring(dot + 1), MemberTypes.Field | MemberTypes.Property, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault() ?? throw new ArgumentException("no static field or property " + w[1]);
                return w[1] + " = " + (member is FieldInfo field ? field.GetValue(null) : ((PropertyInfo)member).GetValue(null)) + "\n";
            default:
                throw new ArgumentException("unknown command " + w[0] + " (run, key, axis, press, slider, move, screen, prefs, static, quit)");
        }
    }

    /// <summary>
    /// Turns a missing object into an ArgumentException so the command loop prints "no object".
    /// </summary>
    static GameObject Find(string name)
    {
        return EngineHost.Find(name) ?? throw new ArgumentException("no object " + name);
    }

    /// <summary>Calls a public method of an active component in the scene, as a button press does.</summary>
    static string Press(string name, string argument)
    {
        // "RegionSelection.Mission05" restricts the search to components whose type's simple name
        // is RegionSelection. Without a dot, dot is -1, the whole text is the method name, and any
        // component type may match.
        int dot = name.LastIndexOf('.');
        string typeName = dot < 0 ? null : name.Substring(0, dot), method = name.Substring(dot + 1);
        // Only objects active in the hierarchy are searched, and only their own enabled
        // components, not those of their children. The first match in EngineHost.Objects order is
        // called, and the press stops there.
        foreach (GameObject go in EngineHost.Objects.Where(o => o.activeInHierarchy))
            foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>().Where(c => c.gameObject == go && c.enabled))
            {
                if (typeName != null && b.GetType().Name != typeName) continue;
                // DeclaredOnly limits the search to methods declared on the component's own class,
                // so methods inherited from MonoBehaviour or a base script never match.
                MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                // Only the first parameter gets a value, converted from the argument text. "3"
                // becomes 3 for an int parameter, while an empty argument for an int throws. A
                // method with more parameters fails when invoked with this one-element array.
                object[] values = ps.Length == 0 ? null : new[] { Convert.ChangeType(argument, ps[0].ParameterType) };
                m.Invoke(b, values);
                return "";
            }
        throw new ArgumentException("no button " + name + " in this scene");
    }

    /// <summary>
    /// Header, then every active root's subtree, depth first. Sounds and opened URLs are cleared
    /// once printed, so each screen shows only those since the previous screen; banners and the
    /// quit request are not cleared and repeat.
    /// </summary>
    static string Screen()
    {
        StringBuilder s = new StringBuilder("== " + EngineHost.SceneName + ", time " + Time.time.ToString("F2") + ", timeScale " + Time.timeScale + "\n");
        foreach (GameObject go in EngineHost.Objects.Where(o => o.transform.parent == null)) Print(go, 0, s);
        if (EngineHost.Sounds.Count > 0) s.Append("sounds: " + string.Join(", ", EngineHost.Sounds) + "\n");
        EngineHost.Sounds.Clear();
        foreach (KeyValuePair<string, string> b in admob.Admob.Instance().Banners) s.Append("banner: " + b.Key + " (" + b.Value + ")\n");
        foreach (string url in EngineHost.OpenedUrls) s.Append("url opened: " + url + "\n");
        EngineHost.OpenedUrls.Clear();
        if (EngineHost.QuitRequested) s.Append("the game asked to quit\n");
        return s.ToString();
    }

    /// <summary>
    /// An inactive object hides its whole subtree. Each level indents two spaces, and markers
    /// appear only for values worth noting: enabled text, non-white colours, a dead pedestrian.
    /// </summary>
    static void Print(GameObject go, int depth, StringBuilder s)
    {
        if (!go.activeInHierarchy) return;
        s.Append(new string(' ', 2 * depth)).Append(go.name);
        // GetComponentsInChildren is filtered back to this object, so a child's components are
        // printed on the child's own line, not twice.
        foreach (Component c in go.GetComponentsInChildren<Component>().Where(c => c.gameObject == go))
        {
            if (c is Text t && t.enabled) s.Append(" \"" + t.text + "\"");
            if (c is Image i) s.Append(" fill " + i.fillAmount.ToString("0.###"));
            if (c is Graphic g && !g.color.Equals(Color.white)) s.Append(" color " + g.color);
            if (c is Button b) s.Append(b.interactable ? " [button]" : " [button disabled]");
            if (c is Slider sl) s.Append(" slider " + sl.value);
            if (c is Scrollbar sc) s.Append(" scrollbar " + sc.value.ToString("0.###"));
            if (c is Camera cam) s.Append(" fov " + cam.fieldOfView);
            if (c is Light l) s.Append(l.enabled ? " light on" : " light off");
            if (c is CharacterGenericHandler h) s.Append(" health " + h.health + (h.dead ? " dead" : ""));
            if (c is DoNotKillCafcs pedestrian && pedestrian.dead) s.Append(" dead");
        }
        Vector3 p = go.transform.position, e = go.transform.eulerAngles;
        // The position is shown only when it is not the origin, and the rotation only when it is
        // not zero; an object at the origin with no rotation prints just its name.
        if (p.sqrMagnitude > 0 || e.sqrMagnitude > 0) s.Append(" at " + p + (e.sqrMagnitude > 0 ? " rot " + e : ""));
        s.Append('\n');
        for (int k = 0; k < go.transform.childCount; k++) Print(go.transform.GetChild(k).gameObject, depth + 1, s);
    }
}
