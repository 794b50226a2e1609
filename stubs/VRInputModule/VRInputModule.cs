// Stand-in for UnityEngine.UI.Extensions.VRInputModule (UI extensions library): keeps the cursor
// position VRCursor reports and records the object entered, left and submitted.
namespace UnityEngine.UI.Extensions
{
    public static class VRInputModule
    {
        public static Vector3 cursorPosition;
        // The object the cursor is over (null after it leaves), and the last object submitted.
        public static GameObject targetObject;
        public static GameObject submittedObject;

        public static void PointerEnter(GameObject obj)
        {
            targetObject = obj;
        }

        public static void PointerExit(GameObject obj)
        {
            if (targetObject == obj) targetObject = null;
        }

        public static void PointerSubmit(GameObject obj)
        {
            submittedObject = obj;
        }
    }
}
