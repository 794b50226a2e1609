/*
 * The roof colour shared by every CopyColours image; white leaves the roof art untinted.
 */
using UnityEngine;

public static class RoofColours
{
	public static Color roofColor = Color.white;
}
