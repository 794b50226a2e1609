/*
 * Hides the fill Image while this object's Slider value is 7 or less, and shows it above 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class fillCondition : MonoBehaviour
{
	private void Start()
	{
		this.slider = base.GetComponent<Slider>();
	}

	private void Update()
	{
		if (this.slider.value <= 7f)
		{
			this.fill.enabled = false;
		}
		else
		{
			this.fill.enabled = true;
		}
	}

	public Image fill;

	private Slider slider;
}
