/*
 * Rolls what each card pair on the board will hold and hands each choice to CardManager.
 * DecidingArtifacts walks the pairs in order. Pairs 1 to 3 get a rarity roll against CardManager's
 * thresholds and fill the top-bar artifact images. Later pairs get coin, gem, node, dog, temple or
 * token cards through ChoosingBottomCards and ChoosingLastCards. Results pass through the static
 * CardManager.ItemID and randomFindChance, so each helper depends on values set just before it in
 * the loop. DogTimeHandler, run on Awake and OnEnable, fixes the country and hour-based location
 * numbers that decide whether the dog card can appear.
 */
using UnityEngine;

public class DecideArtifacts : MonoBehaviour
{
    public static DecideArtifacts DA; //Singleton variable which allows other scripts to communicate with this one

    public static GameObject DAGO;

    /// <summary>
    /// LocationID numbers the current country 0 to 11, and locationChosen is the hour modulo 9 (0
    /// to 8). The dog card needs the two to be equal, so skull, dino and retro (9 to 11) never
    /// match.
    /// </summary>
    private int LocationID;
    private int locationChosen;
    /// <summary>
    /// Sets the static references and computes LocationID and locationChosen. OnEnable repeats the
    /// computation, so a later country or hour is picked up when the object is re-enabled.
    /// </summary>
    private void Awake()
    {
        DAGO = this.gameObject;
        DA = DAGO.GetComponent<DecideArtifacts>();
        DogTimeHandler();
    }

    private void OnEnable()
    {
        DogTimeHandler();
    }

    /// <summary>
    /// i runs from 1 to cards.Length / 2, one step per pair; with 20 cards it runs 1 to 10. Each
    /// step stores a fresh 0 to 999 roll in randomFindChance, though only pairs 1 to 3 read it.
    /// Pair numbers above 10 match no case.
    /// </summary>
    public void DecidingArtifacts()
    {
        for (int i = 1; i < CardManager.CM.cards.Length / 2 + 1; i++)
        {
            CardManager.randomFindChance = Random.Range(0, 1000);
            switch (i) {
                case 1:
                    cardOneandTwo(i);
                    break;
                case 2:
                    cardOneandTwo(i);
                    break;
                case 3:
                    cardThree(i);
                    break;
                case 4:
                    // Once ResearchBuilt is above 0, pair 4 gets card 19 when r is 0 to 2 (3 in
                    // 10) and card 2 otherwise; without it, pair 4 always gets card 2.
                    if (GameManager.ResearchBuilt > 0)
                    {
                        int r = Random.Range(0, 10);
                        if (r > 2)
                        {
                            SettingUpBottomCards(2);
                        }
                        else
                        {
                            SettingUpBottomCards(19);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(2);
                    }
                    break;
                // Pair 5 rolls the node table once ResearchBuilt is above 0, and pair 6 once
                // NodeUpgrade is set; otherwise each gets card 1.
                case 5:
                    if (GameManager.ResearchBuilt > 0)
                    {
                        checkforNodes(false, 1);
                    }
                    else
                    {
                        SettingUpBottomCards(1);
                    }
                    break;
                case 6:
                    if (!MagGlassHandler.NodeUpgrade)
                    {
                        SettingUpBottomCards(1);
                    }
                    else
                    {
                        checkforNodes(false, 1);
                    }
                    break;
                case 7:
                    // GemUpgrade turns pair 7 from card 0 into card 2.
                    if (!MagGlassHandler.GemUpgrade)
                    {
                        SettingUpBottomCards(0);
                    }
                    else
                    {
                        SettingUpBottomCards(2);
                    }
                    break;
                case 8:
                    // Pair 8 becomes dog card 21 only when this location is the hour's chosen one
                    // and DogActivated is 1; otherwise it gets card 0.
                    if (LocationID == locationChosen && DogQuestManager.DogActivated == 1)
                    {
                        int r = 5;
                        if (r == 5)
                        {
                            SettingUpBottomCards(21);
                        }
                        else
                        {
                            SettingUpBottomCards(0);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(0);
                    }
                    break;
                case 9:
                    TempleCardCheck();
                    break;
                case 10:
                    // With Skull or Dino unlocked, r is 0 to 99, and the Clamp equality holds for
                    // r from 0 to temptokenchance inclusive. TokenChance 20 gives card 1 for 21 of
                    // 100 rolls, halved to 10 (11 of 100) with TokenUpgrade; other rolls give card
                    // 11. Without either island it is an even split between cards 0 and 1.
                    if (SkullIsland.SkullUnlocked == 1 || DinoIsland.DinoUnlocked == 1)
                    {
                        int r = Random.Range(0, 100);
                        if (!MagGlassHandler.TokenUpgrade)
                        {
                            CardManager.temptokenchance = CardManager.TokenChance;
                        }
                        else
                        {
                            CardManager.temptokenchance = CardManager.TokenChance / 2;
                        }

                        if(r == Mathf.Clamp(r,0,CardManager.temptokenchance))
                        {
                            SettingUpLastCards(1);
                        }
                        else
                        {
                            SettingUpLastCards(11);
                        }
                    }
                    else
                    {
                        int r = Random.Range(0, 2);
                        if (r == 1)
                        {
                            SettingUpLastCards(0);
                        }
                        else
                        {
                            SettingUpLastCards(1);
                        }
                    }
                    break;
            }
        }
    }


    //LOCATION OF ARTIFACT LOGIC
    private void cardOneandTwo(int whichOne)
    {
        // The four ranges are disjoint, so at most one branch runs. With commonCheckMax 600, for
        // example, a roll of 600 gives a common 3 to 6, since Random.Range(3, 7) excludes its
        // upper bound. Legendary is always 8 and mega always 10.
        if (CardManager.randomFindChance >= 0 && CardManager.randomFindChance <= CardManager.commonCheckMax)
        {
            CardManager.ItemID = Random.Range(3, 7);
            SettingUpCards(CardManager.ItemID, whichOne);
        }
        if (CardManager.randomFindChance > CardManager.commonCheckMax && CardManager.randomFindChance <= CardManager.rareCheckMax)
        {
            CheckingRare();
            SettingUpCards(CardManager.ItemID, whichOne);
        }
        if (CardManager.randomFindChance > CardManager.rareCheckMax && CardManager.randomFindChance <= CardManager.legendaryCheckMax)
        {
            CardManager.ItemID = 8;
            SettingUpCards(CardManager.ItemID, whichOne);
        }
            // The mega branch also triggers the FoundMythical animation, schedules FoundMythical
            // after four seconds, and vibrates only when Vibration is 0.
            if (CardManager.randomFindChance > CardManager.legendaryCheckMax && CardManager.randomFindChance <= CardManager.megaCheckRangeMax)
            {
                CardManager.CM.Invoke("FoundMythical", 4f);
                if (GameManager.Vibration == 0)
                {
                    Handheld.Vibrate();
                }
                CardManager.ItemID = 10;
                CardManager.CM.FoundMythicalGO.enabled = true;
                CardManager.CM.FoundMythicalGO.gameObject.GetComponent<Animator>().SetTrigger("FoundMythical");
                SettingUpCards(CardManager.ItemID, whichOne);
            }
    }

    /// <summary>
    /// Pair 3 rolls like pairs 1 and 2 only when halfchance is 0, giving three top-bar artifacts.
    /// Otherwise it becomes bottom card 1 and only two top-bar slots are filled, which
    /// CorrectMatch.TopBarCardsCheck mirrors.
    /// </summary>
    private void cardThree(int whichOne)
    {
        if (CardManager.halfchance == 0)
        {
            if (CardManager.randomFindChance >= 0 && CardManager.randomFindChance <= CardManager.commonCheckMax)
            {
                CardManager.ItemID = Random.Range(3, 7);
                SettingUpCards(CardManager.ItemID, whichOne);
            }
            if (CardManager.randomFindChance > CardManager.commonCheckMax && CardManager.randomFindChance <= CardManager.rareCheckMax)
            {
                CheckingRare();
                SettingUpCards(CardManager.ItemID, whichOne);
            }
            if (CardManager.randomFindChance > CardManager.rareCheckMax && CardManager.randomFindChance <= CardManager.legendaryCheckMax)
            {
                CardManager.ItemID = 8;
                SettingUpCards(CardManager.ItemID, whichOne);
            }
                if (CardManager.randomFindChance > CardManager.legendaryCheckMax && CardManager.randomFindChance <= CardManager.megaCheckRangeMax)
                {
                    CardManager.ItemID = 10;
                    SettingUpCards(CardManager.ItemID, whichOne);
                    CardManager.CM.Invoke("FoundMythical", 4f);
                    if (GameManager.Vibration == 0)
                    {
                        Handheld.Vibrate();
                    }
                    CardManager.CM.FoundMythicalGO.enabled = true;
                    CardManager.CM.FoundMythicalGO.gameObject.GetComponent<Animator>().SetTrigger("FoundMythical");
                    Debug.Log("Found Mega and has 3 cards on top");
                }
        }
        else
        {
            SettingUpBottomCards(1);
        }
    }

    /// <summary>
    /// Outside festivals the rare-range item is 7. During a festival, i is 0 to 99 and 7 is kept
    /// when i is at most FestiveItemChance / 2, e.g. 0 to 15 for a chance of 30. Other rolls give
    /// the festival's item (Halloween 12, Christmas 13, Easter 21, Valentines 20), unless that
    /// festival's completed flag is non-zero, which falls back to 7.
    /// </summary>
    private void CheckingRare()
    {
        if (FestiveManager.whichFestive == FestiveManager.Festive.Normal)
        {
            CardManager.ItemID = 7;
        }
        else
        {
            int i = Random.Range(0, 100);
            if (i == Mathf.Clamp(i, 0, CardManager.FestiveItemChance / 2))
            {
                CardManager.ItemID = 7;
            }
            else
            {
                if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
                {
                    if (FestiveManager.halloweencompleted == 0)
                    {
                        CardManager.ItemID = 12;
                    }
                    else
                    {
                        CardManager.ItemID = 7;
                    }
                }

                if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
                {
                    if (FestiveManager.christmascompleted == 0)
                    {
                        CardManager.ItemID = 13;
                    }
                    else
                    {
                        CardManager.ItemID = 7;
                    }
                }
                if (FestiveManager.whichFestive == FestiveManager.Festive.Easter)
                {
                    if (FestiveManager.eastercompleted == 0)
                    {
                        CardManager.ItemID = 21;
                    }
                    else
                    {
                        CardManager.ItemID = 7;
                    }
                }
                if (FestiveManager.whichFestive == FestiveManager.Festive.Valentines)
                {
                    if (FestiveManager.valentinecompleted == 0)
                    {
                        CardManager.ItemID = 20;
                    }
                    else
                    {
                        CardManager.ItemID = 7;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Node table over a 0 to 999 roll: 0 to 149 keeps the fallback id (15%), 150 to 849 gives 14
    /// (70%), 850 to 929 gives 15 (8%), 930 to 989 gives 16 (6%), 990 to 998 gives 17 (0.9%) and
    /// 999 gives 18 (0.1%).
    /// </summary>
    private void checkforNodes(bool y, int id)
    {
        int i = Random.Range(0, 1000);
        if (i >= 150 && i < 850)
        {
            SettingUpBottomCards(14);
        }
        else if (i >= 850 && i < 930)
        {
            SettingUpBottomCards(15);
        }
        else if (i >= 930 && i < 990)
        {
            SettingUpBottomCards(16);
        }
        else if (i >= 990 && i < 999)
        {
            SettingUpBottomCards(17);
        }
        else if (i >= 999 && i <= 1000)
        {
            SettingUpBottomCards(18);
        }
        else
        {
            SettingUpBottomCards(id);
        }
    }

    /// <summary>
    /// Registers the item with CardManager and shows it in top-bar slot choosingcardStage - 1, so
    /// pair 1 uses slot 0. The sprite and TopBarCard ID read the static ItemID rather than id;
    /// every caller here passes ItemID, so the two agree.
    /// </summary>
    private void SettingUpCards(int id, int choosingcardStage)
    {
        CardManager.CM.ChoosingCard(id, CardManager.ChoosingArtifactsStage);
        CardManager.CM.ArtifactsChosen[choosingcardStage - 1].sprite = CardManager.CM.ItemsToFind[CardManager.ItemID];
        CardManager.CM.ArtifactsChosen[choosingcardStage - 1].GetComponent<TopBarCard>().ID = CardManager.ItemID;
    }
    /// <summary>
    /// Bottom and last cards differ only in which CardManager method receives them; both pass the
    /// current ChoosingArtifactsStage.
    /// </summary>
    private void SettingUpBottomCards(int id)
    {
        CardManager.CM.ChoosingBottomCards(id, CardManager.ChoosingArtifactsStage);
    }

    private void SettingUpLastCards(int id)
    {
        CardManager.CM.ChoosingLastCards(id, CardManager.ChoosingArtifactsStage);
    }

    private void DogTimeHandler()
    {
        switch (CardHandler.whichcountry)
        {
            case CardHandler.Country.china:
                LocationID = 0;
                break;
            case CardHandler.Country.egypt:
                LocationID = 1;
                break;
            case CardHandler.Country.spain:
                LocationID = 2;
                break;
            case CardHandler.Country.england:
                LocationID = 3;
                break;
            case CardHandler.Country.america:
                LocationID = 4;
                break;
            case CardHandler.Country.russia:
                LocationID = 5;
                break;
            case CardHandler.Country.peru:
                LocationID = 6;
                break;
            case CardHandler.Country.greece:
                LocationID = 7;
                break;
            case CardHandler.Country.italy:
                LocationID = 8;
                break;
            case CardHandler.Country.skull:
                LocationID = 9;
                break;
            case CardHandler.Country.dino:
                LocationID = 10;
                break;
            case CardHandler.Country.retro:
                LocationID = 11;
                break;
        }

        // These cases are hour % 9 written out: hours 0, 9 and 18 give 0, and 23 gives 5.
        // Locations 0 to 5 come up three times a day and 6 to 8 twice.
        switch (UnbiasedTime.Instance.Now().Hour)
        {
            case 0:
                locationChosen = 0;
                break;
            case 1:
                locationChosen = 1;
                break;
            case 2:
                locationChosen = 2;
                break;
            case 3:
                locationChosen = 3;
                break;
            case 4:
                locationChosen = 4;
                break;
            case 5:
                locationChosen = 5;
                break;
            case 6:
                locationChosen = 6;
                break;
            case 7:
                locationChosen = 7;
                break;
            case 8:
                locationChosen = 8;
                break;
            case 9:
                locationChosen = 0;
                break;
            case 10:
                locationChosen = 1;
                break;
            case 11:
                locationChosen = 2;
                break;
            case 12:
                locationChosen = 3;
                break;
            case 13:
                locationChosen = 4;
                break;
            case 14:
                locationChosen = 5;
                break;
            case 15:
                locationChosen = 6;
                break;
            case 16:
                locationChosen = 7;
                break;
            case 17:
                locationChosen = 8;
                break;
            case 18:
                locationChosen = 0;
                break;
            case 19:
                locationChosen = 1;
                break;
            case 20:
                locationChosen = 2;
                break;
            case 21:
                locationChosen = 3;
                break;
            case 22:
                locationChosen = 4;
                break;
            case 23:
                locationChosen = 5;
                break;
        }
    }

    /// <summary>
    /// While FoundAllShards is 0 and the temple quest is active, n from 0 to TokenChance - 1 gives
    /// card 0 and every other roll calls ChooseTempleItem; TokenChance 20 sends 80 of 100 rolls to
    /// the temple item. Any other state gives card 0.
    /// </summary>
    private void TempleCardCheck()
    {
        if (TempleQuestManager.FoundAllShards == 0)
        {
            if (TempleQuestManager.TempleQuestActivated == 1)
            {
                int n = Random.Range(0, 100);
                if (n >= 0 && n < CardManager.TokenChance)
                {
                    SettingUpBottomCards(0);
                }
                else
                {
                    ChooseTempleItem();
                }
            }
            else
            {
                SettingUpBottomCards(0);
            }
        }
        else
        {
            SettingUpBottomCards(0);
        }
    }

    /// <summary>
    /// Picks one of four slots, each tied to a country: 0 egypt, 1 spain, 2 italy, 3 skull. If
    /// BookID for the slot is not 1, the card is 22 + n. If it is 1, the player is in that slot's
    /// country and ShardID is still 0, the card is 26 + n; otherwise it is card 0. Example: n = 1
    /// in spain with BookID[1] = 1 and ShardID[1] = 0 gives 27.
    /// </summary>
    private void ChooseTempleItem()
    {
        int n = Random.Range(0, 4);
        switch (n)
        {
            case 0:
                if (TempleQuestManager.BookID[0] == 1)
                {
                    if (CardHandler.whichcountry == CardHandler.Country.egypt)
                    {
                        if (TempleQuestManager.ShardID[0] == 0)
                        {
                            SettingUpBottomCards(26);
                        }
                        else
                        {
                            SettingUpBottomCards(0);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(0);
                    }
                }
                else
                {
                    SettingUpBottomCards(22);
                }

                break;
            case 1:
                if (TempleQuestManager.BookID[1] == 1)
                {
                    if (CardHandler.whichcountry == CardHandler.Country.spain)
                    {
                        if (TempleQuestManager.ShardID[1] == 0)
                        {
                            SettingUpBottomCards(27);
                        }
                        else
                        {
                            SettingUpBottomCards(0);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(0);
                    }
                }
                else
                {
                    SettingUpBottomCards(23);
                }
                break;
            case 2:
                if (TempleQuestManager.BookID[2] == 1)
                {
                    if (CardHandler.whichcountry == CardHandler.Country.italy)
                    {
                        if (TempleQuestManager.ShardID[2] == 0)
                        {
                            SettingUpBottomCards(28);
                        }
                        else
                        {
                            SettingUpBottomCards(0);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(0);
                    }
                }
                else
                {
                    SettingUpBottomCards(24);
                }
                break;
            case 3:
                if (TempleQuestManager.BookID[3] == 1)
                {
                    if (CardHandler.whichcountry == CardHandler.Country.skull)
                    {
                        if (TempleQuestManager.ShardID[3] == 0)
                        {
                            SettingUpBottomCards(29);
                        }
                        else
                        {
                            SettingUpBottomCards(0);
                        }
                    }
                    else
                    {
                        SettingUpBottomCards(0);
                    }
                }
                else
                {
                    SettingUpBottomCards(25);
                }
                break;
        }
    }
}
