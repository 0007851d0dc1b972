// Stand-in for the rest of the touch-controls plug-in (its Receiver.cs is in src/): the axes of the
// on-screen controllers, as the host's touch input sets them.
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The axis of the named controller, 0 when no touch has set it.</summary>
        public static float GetAxis(string controllerName, string axisName)
        {
            return axes.TryGetValue(controllerName + "/" + axisName, out float value) ? value : 0f;
        }

        /// <summary>For the host: a touch holds the axis at value until it is set again.</summary>
        public static void SetAxis(string controllerName, string axisName, float value) { axes[controllerName + "/" + axisName] = value; }

        public static void Reset() { axes.Clear(); }
    }
}
