/*
 * A prompt that pushes itself onto the WidgetManager stack under SaveSetting each time it is
 * enabled; its No button pops it again. The listener is added in Awake and removed on destroy,
 * before the widget is torn down.
 */
using UnityEngine;
using UnityEngine.UI;

using milaTor.Widget;

public class wSaveChanges : Widget {
	[Header("Exit Button")]
	[SerializeField]
	private Button m_noButton;

	protected override void Awake()
	{
		m_noButton.onClick.AddListener(OnNoButtonClick);
		
	}
	
	private void OnEnable()
	{
		wSingleton<WidgetManager>.Instance.Push(WidgetName.SaveSetting,false,true,false,false);
		
	}
	
	
	private void OnDestroy()
	{
		m_noButton.onClick.RemoveListener(OnNoButtonClick);
		DestroyWidget();
		
	}
	
	
	private void OnNoButtonClick()
	{
		wSingleton<WidgetManager>.Instance.Pop(WidgetName.SaveSetting, false);
	}
}
