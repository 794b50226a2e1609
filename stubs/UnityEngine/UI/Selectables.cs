// Stand-in for the selectable controls of UnityEngine.UI (Unity engine UI): Selectable, Button,
// Slider and Dropdown. No pointer input reaches them; a press is made by invoking Button.onClick.
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        // Unity's image is the target graphic seen as an Image; the scene sets it.
        public Image image { get; set; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        private float m_MinValue = 0f;
        private float m_MaxValue = 1f;
        private float m_Value = 0f;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        // Changing a bound re-clamps the value (and reports the change), as in Unity.
        public float minValue { get { return m_MinValue; } set { if (m_MinValue == value) return; m_MinValue = value; Set(m_Value); } }

        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value); } }

        public virtual float value { get { return m_Value; } set { Set(value); } }

        // 0 when the bounds are equal, else the value's position between minValue and maxValue.
        public float normalizedValue
        {
            get
            {
                if (System.Math.Abs(m_MaxValue - m_MinValue) < 1e-6f) return 0f;
                float t = (value - m_MinValue) / (m_MaxValue - m_MinValue);
                return t < 0f ? 0f : (t > 1f ? 1f : t);
            }
        }

        private void Set(float input)
        {
            float lo = System.Math.Min(m_MinValue, m_MaxValue), hi = System.Math.Max(m_MinValue, m_MaxValue);
            float newValue = input < lo ? lo : (input > hi ? hi : input);
            if (m_Value == newValue) return;
            m_Value = newValue;
            onValueChanged.Invoke(newValue);
        }
    }

    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }

        private int m_Value;

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        public int value { get { return m_Value; } set { if (m_Value == value) return; m_Value = value; onValueChanged.Invoke(value); } }
    }
}
