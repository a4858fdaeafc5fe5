// A stand-in for the Unity engine (see README.md): the keyboard and mouse, held by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Alpha1, Alpha2, Alpha3, Escape, Space, W, A, S, D, UpArrow, DownArrow, RightArrow, LeftArrow
    }

    /// <summary>
    /// What the host holds is read at the start of each frame; a press or release shows for that one frame.
    /// Mouse buttons are kept beside the keys as negative codes.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>();
        static readonly HashSet<int> now = new HashSet<int>();
        static readonly HashSet<int> before = new HashSet<int>();

        public static Vector3 mousePosition { get; set; }

        public static void SetKey(KeyCode key, bool down) => Hold((int)key, down);

        public static void SetMouseButton(int button, bool down) => Hold(-1 - button, down);

        public static void ResetInputAxes()
        {
            held.Clear();
            now.Clear();
            before.Clear();
        }

        public static bool GetKey(KeyCode key) => now.Contains((int)key);

        public static bool GetKeyDown(KeyCode key) => Pressed((int)key);

        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

        public static bool GetKeyUp(KeyCode key) => before.Contains((int)key) && !now.Contains((int)key);

        public static bool GetMouseButtonDown(int button) => Pressed(-1 - button);

        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && GetKeyDown(KeyCode.Space);

        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A)
            : Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);

        internal static void NextFrame()
        {
            before.Clear();
            before.UnionWith(now);
            now.Clear();
            now.UnionWith(held);
        }

        static void Hold(int code, bool down)
        {
            if (down)
            {
                held.Add(code);
            }
            else
            {
                held.Remove(code);
            }
        }

        static bool Pressed(int code) => now.Contains(code) && !before.Contains(code);

        static float Axis(KeyCode arrow, KeyCode letter) => GetKey(arrow) || GetKey(letter) ? 1 : 0;
    }
}
