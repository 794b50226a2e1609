// Stand-in for UnityEngine.Input, Touch, TouchPhase and KeyCode (Unity engine): there is no device,
// so there is no input unless a host or test sets it with the stand-in-only setters below; the
// state stays as set until changed or cleared with ResetInputAxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { E = 101 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly bool[] buttonHeld = new bool[3], buttonDown = new bool[3], buttonUp = new bool[3];
        static readonly HashSet<KeyCode> keyHeld = new HashSet<KeyCode>(), keyDown = new HashSet<KeyCode>(), keyUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) { return touches[index]; }

        public static bool GetMouseButton(int button) { return Valid(button) && buttonHeld[button]; }
        public static bool GetMouseButtonDown(int button) { return Valid(button) && buttonDown[button]; }
        public static bool GetMouseButtonUp(int button) { return Valid(button) && buttonUp[button]; }

        public static bool GetKey(KeyCode key) { return keyHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keyDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keyUp.Contains(key); }
        public static bool GetKeyDown(string name) { return GetKeyDown(KeyOf(name)); }

        // Stand-in only: set a mouse button's state for the frames that follow (held, pressed this
        // frame, released this frame).
        public static void SetMouseButton(int button, bool held, bool down = false, bool up = false)
        {
            if (!Valid(button)) throw new ArgumentException("Invalid mouse button " + button);
            buttonHeld[button] = held; buttonDown[button] = down; buttonUp[button] = up;
        }

        // Stand-in only: the same for a key.
        public static void SetKey(KeyCode key, bool held, bool down = false, bool up = false)
        {
            Put(keyHeld, key, held); Put(keyDown, key, down); Put(keyUp, key, up);
        }

        // Clears all buttons, keys and touches (the mouse position stays).
        public static void ResetInputAxes()
        {
            Array.Clear(buttonHeld); Array.Clear(buttonDown); Array.Clear(buttonUp);
            keyHeld.Clear(); keyDown.Clear(); keyUp.Clear();
            touches = new Touch[0];
        }

        static bool Valid(int button) { return button >= 0 && button < buttonHeld.Length; }
        static void Put(HashSet<KeyCode> set, KeyCode key, bool on) { if (on) set.Add(key); else set.Remove(key); }

        // Unity's key names are lower case ("e"); an unknown name is an error, as in Unity.
        static KeyCode KeyOf(string name)
        {
            if (name != null && Enum.TryParse(name, true, out KeyCode k) && name == name.ToLowerInvariant()) return k;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }
    }
}
