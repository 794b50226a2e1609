using UnityEngine;
using UnityEngine.UI;

public class FestiveTutorial : MonoBehaviour
{
	private void Start()
	{
		this.i = base.GetComponent<Image>();
		if (!this.i)
		{
			this.s = base.GetComponent<SpriteRenderer>();
		}
		if (base.GetComponent<Animator>())
		{
			this.a = base.GetComponent<Animator>();
		}
		if (FestiveManager.whichFestive != FestiveManager.Festive.Normal)
		{
			if (this.a)
			{
				this.a.enabled = false;
			}
		}
		else if (this.i)
		{
			this.i.sprite = this.festives[0];
		}
		else
		{
			this.s.sprite = this.festives[0];
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
		{
			if (this.i)
			{
				this.i.sprite = this.festives[1];
			}
			else
			{
				this.s.sprite = this.festives[1];
			}
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
		{
			if (this.i)
			{
				this.i.sprite = this.festives[2];
			}
			else
			{
				this.s.sprite = this.festives[2];
			}
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Valentines)
		{
			if (this.i)
			{
				this.i.sprite = this.festives[0];
			}
			else
			{
				this.s.sprite = this.festives[0];
			}
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Easter)
		{
			if (this.i)
			{
				this.i.sprite = this.festives[0];
			}
			else
			{
				this.s.sprite = this.festives[0];
			}
		}
	}

	private void Update()
	{
	}

	public Sprite[] festives;

	private Image i;
	private SpriteRenderer s;

	private Animator a;
}
