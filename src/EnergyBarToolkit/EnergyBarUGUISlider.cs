/*
 * Copies a UI slider's normalized value (0 to 1) into every EnergyBar found at Start; it is meant
 * to be called from the slider's value-changed event.
 */
using UnityEngine;
using UnityEngine.UI;

namespace EnergyBarToolkit
{
	public class EnergyBarUGUISlider : MonoBehaviour
	{
		EnergyBar[] allBars;

		void Start()
		{
			// Found only once, so bars created after Start are not updated.
			allBars = FindObjectsOfType<EnergyBar>();
		}

		public void OnValueChanged()
		{
			var slider = GetComponent<Slider>();
			float normalizedValue = slider.normalizedValue;
			for (var i = 0; i < allBars.Length; i++)
			{
				var energyBar = allBars[i];
                energyBar.ValueF = normalizedValue;
			}
		}
	}
}
