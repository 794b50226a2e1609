// Stand-in for EnergyBar (Energy Bar Toolkit, progress-bar plug-in): a bar holding an int value
// between valueMin and valueMax; ValueF is that value normalised to 0..1.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public int valueMin = 0;
    public int valueCurrent = 0;
    public int valueMax = 100;

    // 0 when the range is empty; clamped to 0..1 when valueCurrent lies outside the range.
    public float ValueF
    {
        get
        {
            if (valueMax == valueMin) return 0f;
            return Mathf.Clamp01((float)(valueCurrent - valueMin) / (valueMax - valueMin));
        }
        set
        {
            valueCurrent = Mathf.RoundToInt(valueMin + Mathf.Clamp01(value) * (valueMax - valueMin));
        }
    }
}
