// Stand-in for the layout and container components of UnityEngine.UI (Unity engine UI):
// LayoutElement, LayoutUtility, VerticalLayoutGroup, ContentSizeFitter, ToggleGroup and ScrollRect. No
// layout is computed; they hold the values that code sets.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour
    {
        // -1 means "not set", as in Unity.
        public virtual float preferredWidth { get; set; } = -1f;

        public virtual float preferredHeight { get; set; } = -1f;

        // Unity's LayoutElement computes nothing here either.
        public virtual void CalculateLayoutInputHorizontal() { }

        public virtual void CalculateLayoutInputVertical() { }
    }

    public static class LayoutUtility
    {
        // No layout is computed: an object's content is as big as its rect, unless its LayoutElement
        // sets a preferred size, which takes priority as in Unity.
        public static float GetPreferredWidth(RectTransform rect) { return Preferred(rect, rect.rect.width, e => e.preferredWidth); }

        public static float GetPreferredHeight(RectTransform rect) { return Preferred(rect, rect.rect.height, e => e.preferredHeight); }

        static float Preferred(RectTransform rect, float content, System.Func<LayoutElement, float> size)
        {
            LayoutElement element = rect.GetComponent<LayoutElement>();
            return element != null && size(element) >= 0f ? size(element) : content;
        }
    }

    public class VerticalLayoutGroup : UIBehaviour
    {
    }

    public class ContentSizeFitter : UIBehaviour
    {
    }

    public class ToggleGroup : UIBehaviour
    {
    }

    public class ScrollRect : UIBehaviour
    {
    }
}
