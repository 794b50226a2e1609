/*
 * Shows one country's saved level number on a UI Text. Enabling any instance raises a flag that
 * all instances share. In that frame's Update, every instance loads its own country's saved int
 * array and writes the first entry as text. LateUpdate then lowers the flag, so reads happen only
 * in frames where something was enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class ExplorerLevel : MonoBehaviour

{

	public enum Country {CHINA, EGYPT, SPAIN, ENGLAND, AMERICA, RUSSIA, PERU, GREECE, ITALY, SECRET, DINO, RETRO};

	/// <summary>
	/// Fetched in OnEnable, so the Text component must sit on the same object.
	/// </summary>
	Text Level;
	int LevelNum;



	/// <summary>
	/// Static, so one instance being enabled makes every instance refresh its label.
	/// </summary>
	public static bool check;

	public Country country;
	/// <summary>
	/// The initial 16-entry array is replaced by whatever the load call returns, and only entry 0
	/// is read.
	/// </summary>
	int[] levels = new int[16];


	void OnEnable()

	{

		Level = GetComponent<Text> ();
		check = true;
		
		
	}

	
	// Update is called once per frame
	void Update () 

	{

		if (check == true) {
			// The cases differ only in the save key; SECRET reads the "Skull" key rather than one
			// named after the enum value.
			switch (country) {
			case Country.CHINA:
				levels = PlayerPrefsX.GetIntArray ("ChinaGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;
					
			case Country.EGYPT:
				levels = PlayerPrefsX.GetIntArray ("EgyptGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.SPAIN:
				levels = PlayerPrefsX.GetIntArray ("SpainGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.ENGLAND:
				levels = PlayerPrefsX.GetIntArray ("EnglandGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.AMERICA:
				levels = PlayerPrefsX.GetIntArray ("AmericaGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.RUSSIA:
				levels = PlayerPrefsX.GetIntArray ("RussiaGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.PERU:
				levels = PlayerPrefsX.GetIntArray ("PeruGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.GREECE:
				levels = PlayerPrefsX.GetIntArray ("GreeceGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;
			case Country.ITALY:
				levels = PlayerPrefsX.GetIntArray ("ItalyGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.SECRET:
				levels = PlayerPrefsX.GetIntArray ("SkullGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.DINO:
				levels = PlayerPrefsX.GetIntArray ("DinoGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;

			case Country.RETRO:
				levels = PlayerPrefsX.GetIntArray ("RetroGameLevelManagerSave", 0, 1);
				LevelNum = levels [0];
				break;
			}

				

			// Runs only in flagged frames, so between enables the label keeps the last value it
			// read.
			Level.text = LevelNum.ToString ();
		}
	}

	// Lowered once every label has read the raised flag this frame.
	void LateUpdate ()
	{
		check = false;
	}
}
