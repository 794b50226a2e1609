/*
 * Converts a RectTransform's position into an anchored position inside another RectTransform. It
 * passes through screen coordinates with a null camera, which fits screen-space overlay canvases,
 * where world and screen positions coincide.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
	public static class RectTransformExtension
	{

		public static Vector2 switchToRectTransform(this RectTransform from, RectTransform to)
		{
			Vector2 localPoint;
			Vector2 fromPivotDerivedOffset = new Vector2(from.rect.width * from.pivot.x + from.rect.xMin, from.rect.height * from.pivot.y + from.rect.yMin);
			// A null camera makes the world position count directly as screen pixels.
			Vector2 screenP = RectTransformUtility.WorldToScreenPoint(null, from.position);
			screenP += fromPivotDerivedOffset;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(to, screenP, null, out localPoint);
			Vector2 pivotDerivedOffset = new Vector2(to.rect.width * to.pivot.x + to.rect.xMin, to.rect.height * to.pivot.y + to.rect.yMin);
			// Adding the target's anchoredPosition and removing its pivot offset turns the local
			// point into a value expressed like anchoredPosition.
			return to.anchoredPosition + localPoint - pivotDerivedOffset;
		}

	}
}
