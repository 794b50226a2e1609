/*
 * Assign-if-changed helpers. Each one writes the new value through the ref parameter and returns
 * true only when that value differed, so a caller can skip follow-up work when nothing changed.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
	internal static class SetPropertyUtility
	{
		public static bool SetColor(ref Color currentValue, Color newValue)
		{
			// All four channels are compared exactly, so a difference in alpha alone still counts
			// as a change.
			if(currentValue.r == newValue.r && currentValue.g == newValue.g && currentValue.b == newValue.b && currentValue.a == newValue.a)
				return false;

			currentValue = newValue;
			return true;
		}

		public static bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
		{
			if(currentValue.Equals(newValue))
				return false;

			currentValue = newValue;
			return true;
		}

		public static bool SetClass<T>(ref T currentValue, T newValue) where T : class
		{
			// Two nulls count as unchanged, while null on one side only counts as a change.
			if((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
				return false;

			currentValue = newValue;
			return true;
		}
	}
}
