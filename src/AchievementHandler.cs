/*
 * Unlocks achievements by number. Each is reported once to the social platform at full progress;
 * when the platform accepts it, the unlock is remembered in PlayerPrefs so later calls do nothing.
 */
using UnityEngine;

public static class AchievementHandler
{
	public static void WhichAchievement(int which)
	{
		string key = "Achievement" + which;
		if (PlayerPrefs.GetInt(key) == 1)
		{
			return;
		}
		Social.ReportProgress("YOUR_ACHIEVEMENT_ID_" + which, 100, (bool success) =>
		{
			if (success)
			{
				PlayerPrefs.SetInt(key, 1);
			}
		});
	}
}
