/*
 * Skins this object's Image or, lacking one, its SpriteRenderer from the festives array according
 * to FestiveManager.whichFestive. Index 1 is used for Halloween, 2 for Christmas and 0 in every
 * other case. During any festival an attached Animator is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class FestiveTutorial : MonoBehaviour
{
	private void Start()
	{
		// Either an Image or a SpriteRenderer must be present; the SpriteRenderer is looked up
		// only when no Image is found.
		this.image = base.GetComponent<Image>();
		if (!this.image)
		{
			this.spriteRenderer = base.GetComponent<SpriteRenderer>();
		}
		if (base.GetComponent<Animator>())
		{
			this.anim = base.GetComponent<Animator>();
		}
		// During a festival only the Animator is disabled here and the festival blocks below pick
		// the sprite. Under Normal, festives[0] is set directly and the Animator is left running.
		if (FestiveManager.whichFestive != FestiveManager.Festive.Normal)
		{
			if (this.anim)
			{
				this.anim.enabled = false;
			}
		}
		else if (this.image)
		{
			this.image.sprite = this.festives[0];
		}
		else
		{
			this.spriteRenderer.sprite = this.festives[0];
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
		{
			if (this.image)
			{
				this.image.sprite = this.festives[1];
			}
			else
			{
				this.spriteRenderer.sprite = this.festives[1];
			}
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
		{
			if (this.image)
			{
				this.image.sprite = this.festives[2];
			}
			else
			{
				this.spriteRenderer.sprite = this.festives[2];
			}
		}
		// Valentines and Easter reuse festives[0], the same sprite as Normal.
		if (FestiveManager.whichFestive == FestiveManager.Festive.Valentines)
		{
			if (this.image)
			{
				this.image.sprite = this.festives[0];
			}
			else
			{
				this.spriteRenderer.sprite = this.festives[0];
			}
		}
		if (FestiveManager.whichFestive == FestiveManager.Festive.Easter)
		{
			if (this.image)
			{
				this.image.sprite = this.festives[0];
			}
			else
			{
				this.spriteRenderer.sprite = this.festives[0];
			}
		}
	}

	private void Update()
	{
	}

	public Sprite[] festives;

	private Image image;
	private SpriteRenderer spriteRenderer;

	private Animator anim;
}
