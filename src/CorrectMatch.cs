/*
 * Applies the outcome of a matched card pair, working almost entirely through the CardManager
 * singleton and its static fields. Correct classifies the second card by its cardIndex as a found
 * artifact, a new-item card or a plain reward, and plays the matching sound. It then locks and
 * records both cards and grants the item. Finally it checks whether every non-blank card is found,
 * resets the choose stage and updates top-bar progress.
 */
using UnityEngine;

public class CorrectMatch : MonoBehaviour {

    public static CorrectMatch CM; //Singleton variable which allows other scripts to communicate with this one

    public static GameObject CMGO;

    /// <summary>
    /// Publishes this component as the static CM and its object as CMGO; a second instance would
    /// overwrite both.
    /// </summary>
    private void Awake()
    {
        CMGO = this.gameObject;
        CM = CMGO.GetComponent<CorrectMatch>();
    }

    /// <summary>
    /// Call only once CardManager.CM.FirstCard and SecondCard hold the matched pair. SecondCard
    /// drives every classification below, and both cards are locked and recorded.
    /// </summary>
    public void Correct()
    {
        
        CardManager.CM.TurnOffFoundScreen();
        CardManager.CM.CheckAchievements();
        // Caches SecondCard in the static tempCardModel, which the rest of this method reads for
        // CheckItem, the rarity text, the AmountText ID and GiftItem.
        CardManager.tempCardModel = CardManager.CM.SecondCard;

        CardManager.tempCardModel.CheckItem();

        // Artifact indices are 3 to 10 plus the festive 12, 13 and 20; 11 is excluded. For
        // example, index 11 skips this branch and plays the gem sound in the else path.
        if (CardManager.CM.SecondCard.cardIndex >= 3 && CardManager.CM.SecondCard.cardIndex < 11 || CardManager.CM.SecondCard.cardIndex >= 12 && CardManager.CM.SecondCard.cardIndex <= 13 || CardManager.CM.SecondCard.cardIndex == 20)
        {
            CardManager.CM.FoundItemAudio.Play();
            // foundamount is incremented before it is used as an index, so each artifact fills the
            // slot after the previous value. Starting from 0, the first artifact goes into
            // FoundArtifacts[1] and FoundArtifactsText[1].
            CardManager.CM.foundamount++;
            CardManager.CM.FoundArtifacts[CardManager.CM.foundamount].sprite = CardManager.CM.ItemsToFind[CardManager.CM.SecondCard.cardIndex];

            var rarityText = CardManager.CM.FoundArtifactsText[CardManager.CM.foundamount].GetComponentInChildren<UnityEngine.UI.Text>();
            // Rarity by index: 3 to 6 COMMON with rarityColor[0], 7 RARE with [1], 8 and 9
            // LEGENDARY with [2], 10 MEGA with [3], and 12, 13 and 20 FESTIVE in white.
            switch (CardManager.CM.SecondCard.cardIndex)
            {
                case 3:
                    rarityText.text = "COMMON";
                    rarityText.color = CardManager.CM.rarityColor[0];
                    break;
                case 4:
                    rarityText.text = "COMMON";
                    rarityText.color = CardManager.CM.rarityColor[0];
                    break;
                case 5:
                    rarityText.text = "COMMON";
                    rarityText.color = CardManager.CM.rarityColor[0];
                    break;
                case 6:
                    rarityText.text = "COMMON";
                    rarityText.color = CardManager.CM.rarityColor[0];
                    break;
                case 7:
                    rarityText.text = "RARE";
                    rarityText.color = CardManager.CM.rarityColor[1];
                    break;
                case 8:
                    rarityText.text = "LEGENDARY";
                    rarityText.color = CardManager.CM.rarityColor[2];
                    break;
                case 9:
                    rarityText.text = "LEGENDARY";
                    rarityText.color = CardManager.CM.rarityColor[2];
                    break;
                case 10:
                    rarityText.text = "MEGA";
                    rarityText.color = CardManager.CM.rarityColor[3];
                    break;
                case 12:
                    rarityText.text = "FESTIVE";
                    rarityText.color = Color.white;
                    break;
                case 13:
                    rarityText.text = "FESTIVE";
                    rarityText.color = Color.white;
                    break;
                case 20:
                    rarityText.text = "FESTIVE";
                    rarityText.color = Color.white;
                    break;
            }

            CardManager.CM.ItemFoundSprite.sprite = CardManager.CM.ItemsToFind[CardManager.CM.secondcardID];
            CardManager.CM.FoundItemText.text = CardManager.tempCardModel.rarity + " ARTIFACT";
            CardManager.CM.ItemNameGO.text = "(" + CardManager.ItemName + ")";
            AmountText.ID = CardManager.tempCardModel.cardIndex;
            //Sharing ID between AmountText Script and Last Elements for History
            CardManager.CM.FoundArtifacts[CardManager.CM.foundamount].GetComponent<WhichArtifact>().ID = CardManager.tempCardModel.cardIndex;
        }
        else
        {
            // Outside the artifact set, indices above 13 other than 21 (14 to 19 and 22 up) show
            // NewItemsText. The remaining ones are 0, 1, 2, 11 and 21: 2 and 11 play the gem
            // sound, 21 the dog sound, and 0 and 1 the coin sound.
            if (CardManager.CM.SecondCard.cardIndex > 13 && CardManager.CM.SecondCard.cardIndex != 21)
            {
                CardManager.CM.NewItemsText.SetActive(true);
            }
            else
            {
                if (CardManager.CM.SecondCard.cardIndex == 2 || CardManager.CM.SecondCard.cardIndex == 11)
                {
                    CardManager.FoundGemAudio.Play();
                }
                else if (CardManager.CM.SecondCard.cardIndex == 21)
                {
                    CardManager.FoundDog.Play();
                }
                else
                {
                    CardManager.FoundcoinAudio.Play();
                }
            }
        }
        // Locking and recording must happen before FoundEverythingCheck, which compares
        // CardsFound.Count with the number of non-blank cards.
        CardManager.CM.FirstCard.GetComponent<UnityEngine.UI.Button>().interactable = false;
        CardManager.CM.SecondCard.GetComponent<UnityEngine.UI.Button>().interactable = false;

        CardManager.CM.pickedCards.Add(CardManager.CM.FirstCard);
        CardManager.CM.pickedCards.Add(CardManager.CM.SecondCard);
        CardManager.CM.CheckForFirstTimeHelp();

        CardManager.CM.FirstCard.matched = true;
        CardManager.CM.SecondCard.matched = true;

        CardManager.CM.CardsFound.Add(CardManager.CM.FirstCard);
        CardManager.CM.CardsFound.Add(CardManager.CM.SecondCard);

        // Only indices 3 to 10 count toward artifactsFound and schedule showFoundItem after one
        // second; festive and other cards just receive GiftItem. The count is saved per country
        // under whichcountry's name plus "artifactsFound".
        if (CardManager.CM.secondcardID >= 3 && CardManager.CM.secondcardID < 11)
        {
            CardManager.CM.Invoke("showFoundItem", 1f);
            CardManager.tempCardModel.GiftItem();
            LevelManager.artifactsFound++;
            PlayerPrefs.SetInt(CardHandler.whichcountry + "artifactsFound", LevelManager.artifactsFound);
            Stats.check = true;

            if (TutorialScript.TutorialStage14 == 0)
            {
                CheckingUnlockedRequirements();
            }
        }
        else
        {
            CardManager.tempCardModel.GiftItem();
            Stats.check = true;
        }

        FoundEverythingCheck();

        CardManager.CardChooseStage = 0;
        CardManager.CM.CommonMegaCheck();
        TopBarCardsCheck();
    }

    /// <summary>
    /// Shows tutorial 14 only when EgyptItems is 0, ChinaItems is exactly 14, MuseumValue is at
    /// least 150 and currencyVariables[0] is at least 3000. Correct calls it only after an index 3
    /// to 10 artifact, and only while TutorialStage14 is 0.
    /// </summary>
    private void CheckingUnlockedRequirements()
    {
        if (Stats.EgyptItems == 0 && Stats.ChinaItems == 14)
        {
            if (GameManager.MuseumValue >= 150 && GameManager.currencyVariables[0] >= 3000)
            {
                GameManager.GM.ShowTutorial(14);
            }
        }
    }

    /// <summary>
    /// For Treasure or BroBar cards in the artifact index set, flags the TopBarCard at TopBarID - 1
    /// (TopBarID is 1-based) and raises topbaritemsint. Foundthemall appears at 3 when halfchance
    /// is 0 and at 2 otherwise. This matches DecideArtifacts, which fills a third top-bar slot only
    /// when halfchance is 0.
    /// </summary>
    public void TopBarCardsCheck()
    {
        if (CardManager.CM.SecondCard.treasuretype == CardModel.Treasure.Treasure || CardManager.CM.SecondCard.treasuretype == CardModel.Treasure.BroBar)
        {
            //Make activation area animated
            if (CardManager.CM.SecondCard.cardIndex >= 3 && CardManager.CM.SecondCard.cardIndex < 11 || CardManager.CM.SecondCard.cardIndex >= 12 && CardManager.CM.SecondCard.cardIndex <= 13 || CardManager.CM.SecondCard.cardIndex == 20)
            {
                CardManager.CM.TopCardAnims[CardManager.CM.SecondCard.TopBarID - 1].GetComponent<TopBarCard>().found = true;
                CardManager.topbaritemsint++;

                if (CardManager.halfchance == 0)
                {
                    if (CardManager.topbaritemsint >= 3)
                    {
                        CardManager.CM.Foundthemall.SetActive(true);
                    }
                }
                else
                {
                    if (CardManager.topbaritemsint >= 2)
                    {
                        CardManager.CM.Foundthemall.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// With 20 cards and 4 blanks, amount is 16, so the round ends when CardsFound reaches 16:
    /// foundall after one second, plus the summary. Otherwise play resumes if Attempts remain. With
    /// none left, GameOver follows after one second when TutorialStage6 is 1; otherwise the restart
    /// options open.
    /// </summary>
    public void FoundEverythingCheck()
    {
        int amount = CardManager.CM.cards.Length - CardManager.CM.blankcards.Count;
        if (CardManager.CM.CardsFound.Count == amount)
        {
            CardManager.CM.Invoke("foundall", 1f);
            CardManager.CM.ShowSummary();
        }
        else
        {
            if (CardManager.Attempts > 0)
            {
                CardManager.CM.canPlay = true;
            }
            else
            {
                if (TutorialScript.TutorialStage6 == 1)
                {
                    CardManager.CM.Invoke("GameOver", 1f);
                }
                else
                {
                    CardManager.CM.BringUpRestartOptions(true);
                }
            }
        }
    }
}
