/*
 * Runs the celebrity visit. The celebrity walks a NavMesh2D path to target, roams near it for
 * twenty seconds while the paparazzi are shown, then walks back to ResetPosition and hides. UI
 * buttons call Yes, No, TakePicture, CollectDonation and FinishObjective, which change Karma,
 * GameManager currency and the objective panels, and save to PlayerPrefs as they go.
 * CelebBehaviour holds the state and path the current route, and the static enable flag restarts
 * the visit from outside.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CelebrityManager : MonoBehaviour
{
    public Sprite[] Celebs;

    /// <summary>
    /// 0 finished, 1 walking in, 2 roaming, 3 walking out.
    /// </summary>
    private int CelebBehaviour;
    public int WalkSpeed;

    public GameObject Celebrity, Paparazzi;

    private Transform CelebWalkTarget;

    private List<Vector2> path;

    public Transform ResetPosition, target;

    private GameManager GM;

    public Text Offer;

    public SpriteRenderer CelebSprite;
    private int percentage;

    private float walkTimer, roamingTimer;

    public GameObject[] ObjectivePanel;

    /// <summary>
    /// roaming switches movement from path following to free wandering; pictureTakeOption and
    /// pictureTaken track an accepted photo deal across button calls.
    /// </summary>
    private bool roaming, pictureTakeOption, pictureTaken;

    /// <summary>
    /// Set from outside to restart the visit; Update consumes it and clears it.
    /// </summary>
    public static bool enable;

    /// <summary>
    /// The current wander point while roaming, redrawn every four seconds.
    /// </summary>
    private Vector2 TargetPosition;

    private void OnEnable()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        CelebWalkTarget = target;
        CelebBehaviour = 1;
        Invoke("Move", 2f);
        WalkSpeed = 10;
        CelebSprite.sprite = Celebs[Random.Range(0, Celebs.Length)];
        TargetPosition = CelebWalkTarget.position;
        transform.position = ResetPosition.position;
    }
    private void Update()
    {
    if(GameManager.Exploring == false)
            {
            if (enable == true)
            {
                CelebBehaviour = 1;
                roaming = false;
                roamingTimer = 0;
                pictureTaken = false;
                CelebWalkTarget = target;
                CelebSprite.sprite = Celebs[Random.Range(0, Celebs.Length)];
                Move();
                enable = false;
            }
            // The offer is 5% of currency 0, truncated: 250 coins give 12.
            percentage = (int)(GameManager.currencyVariables[0] * 0.05);
            UITextUpdate();
            if (Celebrity.activeInHierarchy == true)
            {
                switch (CelebBehaviour)
                {
                    case 0:
                        break;
                    case 1:
                        CelebWalkTarget = target;
                        // Arriving within 0.1 units brings in the paparazzi and starts roaming.
                        if (Vector2.Distance(Celebrity.transform.position, CelebWalkTarget.position) < .1f)
                        {
                            Paparazzi.SetActive(true);
                            CelebBehaviour = 2;

                        }
                        break;
                    case 2:
                        // Roaming lasts twenty seconds of accumulated frame time before the walk
                        // out begins.
                        if (roamingTimer >= 20)
                        {
                            roaming = false;
                            CelebBehaviour = 3;
                            CelebWalkTarget = ResetPosition;
                            Move();
                            roamingTimer = 0;
                        }
                        else
                        {
                            roaming = true;
                            roamingTimer = roamingTimer + Time.deltaTime;

                            // Moves at a fixed 4 units per second toward the wander point; the
                            // path-based movement below is skipped while roaming.
                            Celebrity.transform.position = Vector2.MoveTowards(Celebrity.transform.position, new Vector3(TargetPosition.x, TargetPosition.y, 10), 4 * Time.deltaTime);

                            if (walkTimer > 4f)
                            {
                                // New wander points lie within 6 units of target, not of the
                                // celebrity.
                                TargetPosition = target.position + (Vector3)Random.insideUnitCircle * 6;
                                walkTimer = 0;
                            }
                            else
                            {
                                walkTimer = walkTimer + Time.deltaTime;
                            }
                        }
                        break;
                    case 3:
                        if (Vector2.Distance(Celebrity.transform.position, CelebWalkTarget.position) < .1f)
                        {
                            Celebrity.SetActive(false);
                            Paparazzi.SetActive(false);
                            CelebBehaviour = 0;
                            // If the photo was accepted but not taken by the time the celebrity
                            // leaves, the missed-objective panel opens.
                            if (pictureTakeOption == true && pictureTaken == false)
                            {
                                GM.CloseMenus();
                                ObjectivePanel[2].SetActive(true);
                                pictureTakeOption = false;
                            }
                        }
                        break;
                }

                if (roaming == false)
                {
                    // The same waypoint follower used for the walk in and the walk out: it moves
                    // toward path[0], drops it within 0.1 units and faces the next one.
                    if (path != null && path.Count != 0)
                    {
                        Celebrity.transform.position = Vector2.MoveTowards(new Vector3(Celebrity.transform.position.x, Celebrity.transform.position.y, 1), path[0], WalkSpeed * Time.deltaTime);

                        if (Vector2.Distance(Celebrity.transform.position, path[0]) < .1f)
                        {
                            path.RemoveAt(0);
                        }

                        if (path.Count > 0)
                        {
                            if (path[0].x < Celebrity.transform.position.x)
                            {
                                CelebSprite.flipX = true;
                            }
                            else
                            {
                                CelebSprite.flipX = false;
                            }
                        }
                    }
                }
                }
        }
    }
        private void UITextUpdate()
    {
        if(Offer)
        {
            // N1 adds one decimal place, which the next line cuts off: 12 becomes "+ 12.0" and
            // then "+ 12", keeping the culture's thousands separator.
            Offer.text = "+ " + percentage.ToString("N1");
            Offer.text = Offer.text.Substring(0, Offer.text.Length - 2);
        }
    }

    private void Move()
    {
        path = NavMesh2D.GetSmoothedPath(Celebrity.transform.position, CelebWalkTarget.position);
    }
    public void Yes()
    {
        pictureTakeOption = true;
        GM.CloseMenus();
    }
    /// <summary>
    /// Refusing the paparazzi deal raises Karma by one and saves it.
    /// </summary>
    public void No()
    {
        Paparazzi.SetActive(false);
        GameManager.Karma++;
        PlayerPrefs.SetInt("Karma", GameManager.Karma);
        GM.CloseMenus();
        ObjectivePanel[1].SetActive(true);
    }
    public void TakePicture()
    {
        // Acts only after Yes. Karma drops by one only when it is above zero.
        if (pictureTakeOption == true)
        {
            if(GameManager.Karma > 0)
            {
                GameManager.Karma--;
 PlayerPrefs.SetInt("Karma", GameManager.Karma);
 }
                GM.CloseMenus();
                    ObjectivePanel[3].SetActive(true);
                    pictureTaken = true;
                pictureTakeOption = false;
        }
    }
    public void PictureObjective()
    {
        GM.CloseMenus();
        ObjectivePanel[0].SetActive(true);
    }
    /// <summary>
    /// Pays percentage times Karma, so zero Karma pays nothing and negative Karma takes coins: an
    /// offer of 12 with Karma 3 adds 36.
    /// </summary>
    public void CollectDonation()
    {
        GM.CloseMenus();
        GameManager.currencyVariables[0] = GameManager.currencyVariables[0] + (percentage * GameManager.Karma);
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        Celebrity.SetActive(false);
        GM.CelebTimer = 0;
        Celebrity.transform.position = ResetPosition.position;
    }
    /// <summary>
    /// Counts a finished objective in currency 1, then sends the celebrity out early, as if roaming
    /// had ended.
    /// </summary>
    public void FinishObjective()
    {
        GM.CloseMenus();
        GameManager.currencyVariables[1]++;
        PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
        CelebBehaviour = 3;
        roaming = false;
        CelebWalkTarget = ResetPosition;
        Move();
        Paparazzi.SetActive(false);
    }
}
