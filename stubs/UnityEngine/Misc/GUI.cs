// Stand-in for UnityEngine.GUI and GUILayout (Unity's immediate-mode GUI): nothing is drawn. The engine runs one
// OnGUI pass a frame; the texts of the labels drawn in the last pass are kept, and a slider returns the value it
// was given unless a person dragged it (stand-in only: GUILayout.Drag, taken by the next pass).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        // Stand-in only: the label texts of the last OnGUI pass, in the order drawn.
        public static readonly List<string> Labels = new List<string>();

        internal static void BeginPass() { Labels.Clear(); GUILayout.nextSlider = 0; }

        internal static void Reset() { Labels.Clear(); GUILayout.dragged.Clear(); }

        public static void Label(Rect position, string text) { Labels.Add(text); }
    }

    public static class GUILayout
    {
        internal static int nextSlider;
        internal static readonly Dictionary<int, float> dragged = new Dictionary<int, float>();

        // Stand-in only: a person drags the index-th slider of the next pass (counted from 0) to value.
        public static void Drag(int index, float value) { dragged[index] = value; }

        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void Label(string text) { GUI.Labels.Add(text); }

        public static float HorizontalSlider(float value, float leftValue, float rightValue)
        {
            float to;
            if (!dragged.TryGetValue(nextSlider++, out to)) return value;
            dragged.Remove(nextSlider - 1);
            return Mathf.Clamp(to, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
        }
    }
}
