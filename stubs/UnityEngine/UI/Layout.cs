// Stand-in for the layout and container components of UnityEngine.UI (Unity engine UI):
// LayoutElement, VerticalLayoutGroup, ContentSizeFitter, ToggleGroup and ScrollRect. No layout is
// computed; they hold the values that code sets.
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
