/*
 * On Start, themes a festive message panel for Halloween or Christmas using
 * FestiveManager.whichFestive. Each theme sets a background colour, two icon sprites and a title.
 * The intro flag chooses between the opening request and the completion message. For other
 * festivals the panel keeps its scene setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class FestiveIntroPanel : MonoBehaviour
{
	private void Start()
	{
		if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
		{
			// Colour index 0 and the horror sprites belong to Halloween. Index 1 and the xmas
			// sprites belong to Christmas.
			this.background.color = this.FestiveColours[0];
			this.icons[0].sprite = this.horror[0];
			this.icons[1].sprite = this.horror[1];
			  this.Title.text = "HAPPY HALLOWEEN!";
			if (this.intro)
			{
				 this.MainMessage.text = "10 PUMPKINS HAVE GONE MISSING AND WE NEED YOUR HELP WITH FINDING THEM";
			}
			else
			{
				 this.MainMessage.text = "YOU HAVE FOUND ALL OF THE LOST PUMPKINS!";
			}
		}
		else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
		{
			this.background.color = this.FestiveColours[1];
			this.icons[0].sprite = this.xmas[0];
			this.icons[1].sprite = this.xmas[1];
			 this.Title.text = "MERRY CHRISTMAS!";
			if (this.intro)
			{
				 this.MainMessage.text = "SANTA HAS MISPLACED 10 PRESENTS AND HE NEEDS YOUR HELP WITH FINDING THEM. HE THINKS THEY MUST HAVE DROPPED OUT OF HIS SLEIGH WHILST FLYING AROUND THE WORLD";
			}
			else
			{
				// The completed Christmas panel swaps the gem for a gift and adds a reward line.
				// Halloween keeps the gem.
				this.gem.SetActive(false);
				this.Gift.SetActive(true);
				 this.MainMessage.text = "YOU HAVE FOUND ALL OF SANTA'S LOST PRESENTS!";
				 this.RewardText.text = "SANTA TOLD ME TO GIVE THIS TO YOU!";
			}
		}
	}

	public void taponpresent () {
	}

	public Color[] FestiveColours;

	public Image background;

	public Image[] icons;

	public Text MainMessage;

	public Text Title;

	public Text RewardText;

	public GameObject gem;

	public GameObject Gift;

	public Sprite[] horror;

	public Sprite[] xmas;

	public bool intro;
}
