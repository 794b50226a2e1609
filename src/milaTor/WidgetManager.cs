/*
 * Shows pop-up widgets as a stack. Push shows the named widget on top, Pop hides (or destroys)
 * it and shows again the widget it had hidden. Widgets are found among those registered in their
 * Awake, or else among the active widgets in the scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
	public class WidgetManager : wSingleton<WidgetManager>
	{
		class Entry
		{
			public Widget widget;
			public Widget hidden;
		}

		readonly List<Widget> widgets = new List<Widget>();
		readonly List<Entry> stack = new List<Entry>();

		public void Register(Widget widget)
		{
			if (!widgets.Contains(widget))
			{
				widgets.Add(widget);
			}
		}

		public void Remove(Widget widget)
		{
			widgets.Remove(widget);
			stack.RemoveAll(e => e.widget == widget);
		}

		/// <summary>
		/// hidePrevious hides the widget below until this one is popped; bringToFront draws this
		/// one over its siblings; replaceTop pops the widget on top first; clearStack pops every
		/// widget first.
		/// </summary>
		public void Push(WidgetName id, bool hidePrevious, bool bringToFront, bool replaceTop, bool clearStack)
		{
			Widget widget = Find(id);
			if (widget == null)
			{
				return;
			}
			while (stack.Count > 0 && (clearStack || replaceTop))
			{
				Hide(stack[stack.Count - 1].widget, false);
				replaceTop = false;
			}
			stack.RemoveAll(e => e.widget == widget);
			Entry entry = new Entry { widget = widget };
			if (hidePrevious && stack.Count > 0)
			{
				entry.hidden = stack[stack.Count - 1].widget;
				entry.hidden.gameObject.SetActive(false);
			}
			stack.Add(entry);
			if (bringToFront)
			{
				widget.transform.SetAsLastSibling();
			}
			widget.gameObject.SetActive(true);
		}

		/// <summary>
		/// destroy removes the widget's object instead of hiding it.
		/// </summary>
		public void Pop(WidgetName id, bool destroy)
		{
			Widget widget = Find(id);
			if (widget != null)
			{
				Hide(widget, destroy);
			}
		}

		void Hide(Widget widget, bool destroy)
		{
			Entry entry = stack.Find(e => e.widget == widget);
			if (entry != null)
			{
				stack.Remove(entry);
				if (entry.hidden != null)
				{
					entry.hidden.gameObject.SetActive(true);
				}
			}
			if (destroy)
			{
				Object.Destroy(widget.gameObject);
			}
			else
			{
				widget.gameObject.SetActive(false);
			}
		}

		Widget Find(WidgetName id)
		{
			Entry top = stack.FindLast(e => e.widget != null && e.widget.Id == id);
			if (top != null)
			{
				return top.widget;
			}
			Widget found = widgets.Find(w => w != null && w.Id == id);
			if (found == null)
			{
				found = System.Array.Find(Object.FindObjectsOfType<Widget>(), w => w.Id == id);
			}
			return found;
		}
	}
}
