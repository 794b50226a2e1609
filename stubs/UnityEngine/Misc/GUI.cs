// Stand-in for UnityEngine.GUI and GUILayout (Unity's immediate-mode GUI): nothing is drawn and no
// control is ever used, so a slider returns the value it was given.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text) { }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void Label(string text) { }
        public static float HorizontalSlider(float value, float leftValue, float rightValue) { return value; }
    }
}
