// Stand-in for the Unity engine's UI components that the game's scripts use.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        public float value;
    }

    public class Scrollbar : Selectable
    {
        float current;
        public float value { get { return current; } set { current = Math.Clamp(value, 0f, 1f); } }
    }
}

namespace UnityEngine.Advertisements
{
    // Only a using line names this namespace; a namespace with no type in it is not seen across
    // assemblies, so it holds this one.
    internal static class Unused { }
}
