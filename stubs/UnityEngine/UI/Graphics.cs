// Stand-in for the graphic components of UnityEngine.UI (Unity engine UI): Graphic, Text, Image,
// Shadow/Outline and GraphicRaycaster. Nothing is drawn; they hold the values that code sets.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";

        public Font font { get; set; }

        // Like Unity, a null text is kept as the empty string.
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }

    public class Image : MaskableGraphic
    {
        private float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        // Clamped to 0..1 as in Unity.
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }
    }

    public class Shadow : UIBehaviour
    {
    }

    public class Outline : Shadow
    {
    }

    public class GraphicRaycaster : UIBehaviour
    {
    }
}
