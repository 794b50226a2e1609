/*
 * The names the pop-up widgets are pushed and popped by.
 */
namespace milaTor.Widget
{
	public enum WidgetName
	{
		AudioSetting,
		SaveSetting,
		GameSetting
	}
}
