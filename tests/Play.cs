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

    public static GameObject Obj(string name) { return EngineHost.Find(name); }
    public static T Get<T>(string name) { return EngineHost.Find(name).GetComponent<T>(); }
    public static bool Shown(string name) { return EngineHost.Find(name).activeInHierarchy; }
}
