/*
 * Base of the game's pop-up widgets. Each widget has a name (Id, set in the scene); Awake
 * registers it with the WidgetManager so it can be pushed by name, and DestroyWidget takes it off
 * the manager again when the widget goes away.
 */
using UnityEngine;

namespace milaTor.Widget
{
	public class Widget : MonoBehaviour
	{
		public WidgetName Id;

		protected virtual void Awake()
		{
			wSingleton<WidgetManager>.Instance.Register(this);
		}

		public void DestroyWidget()
		{
			// Not when the manager is already gone (e.g. the whole scene is being unloaded).
			if (wSingleton<WidgetManager>.HasInstance)
			{
				wSingleton<WidgetManager>.Instance.Remove(this);
			}
		}
	}
}
