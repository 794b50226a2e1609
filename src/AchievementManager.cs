/*
 * Tracks the explorer level reached in each country, in CardHandler.Country order (China 0 to
 * Retro 11). LevelManager writes the current country's level and calls CheckingLevel every frame,
 * and calls CheckingAchievements on enable to read all saved levels. Raising check after a level
 * change makes the next Update read them again.
 */
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
	public static int[] countrylevel = new int[12];

	public static bool check;

	/// <summary>
	/// The save keys of the twelve countries, each followed by "GameLevelManagerSave".
	/// </summary>
	static readonly string[] countries =
	{
		"China", "Egypt", "Spain", "England", "America", "Russia",
		"Peru", "Greece", "Italy", "Skull", "Dino", "Retro"
	};

	void Update()
	{
		if (check)
		{
			CheckingAchievements();
			check = false;
		}
	}

	/// <summary>
	/// Reads each country's saved level (element 0 of its save array) and checks the level
	/// achievement. A country never saved keeps its current value.
	/// </summary>
	public static void CheckingAchievements()
	{
		for (int i = 0; i < countries.Length; i++)
		{
			string key = countries[i] + "GameLevelManagerSave";
			if (PlayerPrefs.HasKey(key))
			{
				int[] save = PlayerPrefsX.GetIntArray(key);
				if (save.Length > 0)
				{
					countrylevel[i] = save[0];
				}
			}
		}
		CheckingLevel();
	}

	/// <summary>
	/// Achievement 7 needs level 25 in each of the nine countries China to Italy.
	/// </summary>
	public static void CheckingLevel()
	{
		for (int i = 0; i < 9; i++)
		{
			if (countrylevel[i] < 25)
			{
				return;
			}
		}
		AchievementHandler.WhichAchievement(7);
	}
}
