/*
 * Stand-in for UnityStandardAssets.CrossPlatformInput: virtual axes read by name, and the
 * on-screen Joystick that feeds "Horizontal" and "Vertical" while it is dragged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;
    }

    public class Joystick : MonoBehaviour
    {
        // True while the joystick is held.
        public bool x;

        // The finger drags the stick to (h, v), each within [-1, 1].
        public void Drag(float h, float v)
        {
            x = true;
            CrossPlatformInputManager.axes["Horizontal"] = Math.Clamp(h, -1f, 1f);
            CrossPlatformInputManager.axes["Vertical"] = Math.Clamp(v, -1f, 1f);
        }

        public void Release()
        {
            x = false;
            CrossPlatformInputManager.axes["Horizontal"] = 0f;
            CrossPlatformInputManager.axes["Vertical"] = 0f;
        }
    }
}
