/*
 * Shows the selected country as a heading each frame and offers a public action that opens an
 * external artifacts page. The per-country sprite, name and description arrays are set in the
 * Inspector. The country is static, so every instance shows the same heading.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhichCountryDesc : MonoBehaviour {
	public static WhichCountry country;
	public Sprite[] China;
	public Sprite[] Egypt;
	public Sprite[] Spain;
	public Sprite[] England;
	public Sprite[] America;
	public Sprite[] Russia;
	public Sprite[] Peru;
	public Sprite[] Greece;
	public Sprite[] Italy;
	public Sprite[] Skull;
	public Sprite[] Dino;
	public Sprite[] Retro;
	public string[] chinaname;
	public string[] egyptname;
	public string[] spainname;
	public string[] englandname;
	public string[] americaname;
	public string[] russianame;
	public string[] peruname;
	public string[] greecename;
	public string[] italyname;
	public string[] skullname;
	public string[] dinoname;
	public string[] retroname;
	public string[] chinanamedes;
	public string[] egyptnamedes;
	public string[] spainnamedes;
	public string[] englandnamedes;
	public string[] americanamedes;
	public string[] russianamedes;
	public string[] perunamedes;
	public string[] greecenamedes;
	public string[] italynamedes;
	public string[] skullnamedes;
	public string[] dinonamedes;
	public string[] retronamedes;
	public Text Title;
	

	// Update is called once per frame
	void Update () {
		// The heading is the enum member's name, so it appears in capitals, for example DINOLAND;
		// renaming a member changes the on-screen title.
		Title.text = country.ToString ();
	}

	public void moreinfo () {
		// Opens the fixed page with the platform's default URL handler; it is public so it can be
		// bound to a UI button.
		Application.OpenURL ("http://megamuseum.wikia.com/wiki/Artifacts");
	}

	/// <summary>
	/// Member order fixes the underlying values 0 to 11, so any code storing these as integers
	/// depends on this order.
	/// </summary>
	public enum WhichCountry
	{
		CHINA,
		EGYPT,
		SPAIN,
		ENGLAND,
		AMERICA,
		RUSSIA,
		PERU,
		GREECE,
		ITALY,
		SKULL,
		DINOLAND,
		RETRO,
	}
}
