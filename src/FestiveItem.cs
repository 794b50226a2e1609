/*
 * A clickable collectible: pressing it plays HorrorAudio, sets FestiveManager.check so
 * FestiveManager counts one item, and hides this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FestiveItem : MonoBehaviour
{
	private void Start()
	{
		this.AS = GameObject.Find("HorrorAudio").GetComponent<AudioSource>();
		this.button = base.GetComponent<Button>();
		this.button.onClick.AddListener(delegate()
		{
			this.press();
		});
	}

	public void press()
	{
		this.AS.Play();
		// FestiveManager's Update reads this flag, counts one item for the active festival and
		// then clears it.
		FestiveManager.check = true;
		base.gameObject.SetActive(false);
	}

	private Button button;

	private AudioSource AS;
}
