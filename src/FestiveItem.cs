using UnityEngine;
using UnityEngine.UI;

public class FestiveItem : MonoBehaviour
{
	private void Start()
	{
		this.AS = GameObject.Find("HorrorAudio").GetComponent<AudioSource>();
		this.b = base.GetComponent<Button>();
		this.b.onClick.AddListener(delegate()
		{
			this.press();
		});
	}

	public void press()
	{
		this.AS.Play();
		FestiveManager.check = true;
		base.gameObject.SetActive(false);
	}

	private Button b;

	private AudioSource AS;
}
