/*
 * Sits on the floor colour wheel. While the wheel is shown, ColourWheelTurnedOn is true, and
 * SwipePanels stops moving the camera and switching room panels.
 */
using UnityEngine;

public class FloorColours : MonoBehaviour
{
	public static bool ColourWheelTurnedOn;

	void OnEnable()
	{
		ColourWheelTurnedOn = true;
	}

	void OnDisable()
	{
		ColourWheelTurnedOn = false;
	}
}
