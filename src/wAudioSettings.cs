/*
 * A popup that pops itself from the WidgetManager stack under the AudioSetting name when its close
 * button is clicked. On destroy it unhooks that listener and tears the widget down.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class wAudioSettings : Widget
{

	[SerializeField]
	private Button m_closeButton;
	
	private void OnCloseButtonClick()
	{
		wSingleton<WidgetManager>.Instance.Pop(WidgetName.AudioSetting, false);
	}
	
	protected override  void Awake()
	{
		m_closeButton.onClick.AddListener(OnCloseButtonClick);
	}
	
	private void OnDestroy()
	{
		m_closeButton.onClick.RemoveListener(OnCloseButtonClick);

		DestroyWidget();
	}
}
