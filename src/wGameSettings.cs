/*
 * A popup that pops itself from the WidgetManager stack by its own Id on close. Awake runs the
 * base setup before hooking the button, and destroy unhooks the button and tears the widget down.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class wGameSettings : Widget
{
	[SerializeField]
	private Button m_closeButton;

	
	private void OnCloseButtonClick()
	{
		wSingleton<WidgetManager>.Instance.Pop(Id, false);
	}
	
	protected override  void Awake()
	{
		base.Awake();
		m_closeButton.onClick.AddListener(OnCloseButtonClick);
	}
	
	private void OnDestroy()
	{
		m_closeButton.onClick.RemoveListener(OnCloseButtonClick);

		DestroyWidget();
	}
}
