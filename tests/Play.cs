using System;
using System.Linq;
using UnityEngine;

/// <summary>Starts a scene of the example's build list on a clean save made by the test.</summary>
static class Play
{
    public static void Boot() { Scenes.Boot(null); }

    public static void Open(string scene, int frames = 2)
    {
        Scenes.Open(scene);
        EngineHost.Run(frames);
    }

    /// <summary>Runs frames until `seconds` of game (scaled) time have passed.</summary>
    public static void Wait(float seconds)
    {
        float end = Time.time + seconds;
        for (int i = 0; i < 100000 && Time.time < end; i++) EngineHost.Frame();
    }

    /// <summary>Runs frames until the condition holds, at most `seconds` of game time; says whether it held.</summary>
    public static bool Until(Func<bool> condition, float seconds = 30)
    {
        float end = Time.time + seconds;
        while (!condition() && Time.time < end) EngineHost.Frame();
        return condition();
    }

    /// <summary>The live object of that name, before a hidden one or a prefab's.</summary>
    public static GameObject Obj(string name)
    {
        return EngineHost.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? EngineHost.Find(name);
    }

    public static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
    public static bool Shown(string name) { GameObject o = Obj(name); return o != null && o.activeInHierarchy; }
}
