// Stand-in for the Unity engine's built-in components and assets that the game's scripts use:
// camera, animation, light, renderers, materials, audio, sprites and the navigation agent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public int cullingMask = -1;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (Component c in go.components) if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }
    }

    /// <summary>Plays a named clip for clipLength seconds of scaled time (1 s unless the scene sets it).</summary>
    public class Animation : Behaviour
    {
        public float clipLength = 1f;
        double until = double.NegativeInfinity;

        public bool isPlaying { get { return EngineHost.time < until; } }

        public bool Play(string animation)
        {
            until = EngineHost.time + clipLength;
            return true;
        }
    }

    public class Light : Behaviour { }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
    }

    public class ParticleRenderer : Renderer { }

    public class Material : Object
    {
        public Color color = Color.white;
        public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() { EngineHost.Sounds.Add(name + ": " + (clip == null ? "" : clip.name)); }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) { EngineHost.Sounds.Add(name + ": " + (clip == null ? "" : clip.name)); }
    }

    public static class AudioListener
    {
        static float level = 1f;
        /// <summary>The listener's volume, from 0 to 1.</summary>
        public static float volume { get { return level; } set { level = Math.Clamp(value, 0f, 1f); } }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Moves straight towards its destination at speed units per second; there is no navmesh.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 destination;
        bool hasPath;

        public bool SetDestination(Vector3 target) { destination = target; hasPath = true; return true; }

        internal void Step()
        {
            if (hasPath) transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}
