// Stand-in for Standard Assets' CrossPlatformInputManager: buttons pressed through the host, and the virtual axes an
// on-screen Joystick sets (any other axis falls back to Input.GetAxis).
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, float> virtualAxes = new Dictionary<string, float>();

        // True for the frame after the host's Host.ButtonDown(name).
        public static bool GetButton(string name) => Host.IsButtonDown(name);

        public static float GetAxis(string name) =>
            virtualAxes.TryGetValue(name, out float value) ? value : Input.GetAxis(name);

        internal static void SetVirtualAxis(string name, float value) => virtualAxes[name] = value;

        internal static void RemoveVirtualAxis(string name) => virtualAxes.Remove(name);
    }
}
