/*
 * Drives a visiting investor who walks a NavMesh2D path to target and offers a share of income in
 * exchange for the currency in currencyVariables[1]. Afterwards the investor walks back to
 * ResetPosition and disables itself. Behaviour selects the phase: 1 walks in and opens CatchPanel
 * on arrival, and 2 walks out. The Yes and No buttons end the visit. All movement and offers pause
 * while GameManager.Exploring is true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Investor : MonoBehaviour
{
    private int Behaviour;
    Transform pathingTarget;
    List<Vector2> path;
    int WalkSpeed;
    public SpriteRenderer sr;
    public Transform ResetPosition;
    public Transform target;
    GameManager GM;

    public Text Offer;
    public Text BroBarCostText;
    int percentage;
    int brobarCost;

    public GameObject CatchPanel;

    void OnEnable()
    {
        // The cost persists between sessions under "BroBarCost" and starts at 1 the first time.
        if (PlayerPrefs.HasKey("BroBarCost"))
        {
            brobarCost = PlayerPrefs.GetInt("BroBarCost");
        }
        else
        {
            brobarCost = 1;
            PlayerPrefs.SetInt("BroBarCost", brobarCost);
        }

        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        pathingTarget = target;
        Behaviour = 1;
        // The path is computed two seconds later, after the position reset below, so it starts
        // from ResetPosition.
        Invoke("Move", 2f);
        WalkSpeed = 10;
        transform.position = ResetPosition.position;
    }

    void Update()
    {
        if (!GameManager.Exploring) {
            // The offer is 0.5% of currencyVariables[0], truncated to an int: 12345 gives 61.725,
            // which is shown and paid as 61.
            percentage = (int)(GameManager.currencyVariables[0] * 0.005);
            UITextUpdate();

            if (Input.GetKeyDown(KeyCode.E))
            {
                path = NavMesh2D.GetSmoothedPath(transform.position, pathingTarget.position);
                Behaviour = 1;
            }

            switch (Behaviour)
            {

                case 0: // None

                    break;

                case 1: // Pathing
                    pathingTarget = target;

                    // While the investor stands within 0.1 of target, the panel is re-shown every
                    // frame until Yes or No switches Behaviour to 2.
                    if (Vector2.Distance(transform.position, pathingTarget.position) < 0.1f)
                    {
                        CatchPanel.SetActive(true);
                    }
                    break;

                case 2: // Going back

                    if (Vector2.Distance(transform.position, pathingTarget.position) < 0.1f)
                    {
                        gameObject.SetActive(false);
                    }
                    break;
            }

            // Each node is removed once the investor is within 0.1 of it, so the list shrinks to
            // empty at the destination.
            if (path != null && path.Count > 0)
            {
                // Move towards the next node in the path.
                transform.position = Vector2.MoveTowards(new Vector3(transform.position.x, transform.position.y, 1f), path[0], WalkSpeed * Time.deltaTime);


                if (Vector2.Distance(transform.position, path[0]) < .1f)
                    path.RemoveAt(0);

                if (path.Count > 0)
                {
                    // Flipping turns the sprite to face the next node.
                    sr.flipX = (path[0].x < transform.position.x);
                }
            }
        }
    }
    void UITextUpdate()
    {
        if (Offer)
            Offer.text = "+ " + CurrencyConverter.Instance.GetCurrencyIntoString(percentage, true, false);

        if (BroBarCostText)
            BroBarCostText.text = "- " + CurrencyConverter.Instance.GetCurrencyIntoString(brobarCost, false, true);
    }

    void Move()
    {
        path = NavMesh2D.GetSmoothedPath(transform.position, pathingTarget.position);
    }

    public void Yes() {

        if (GameManager.currencyVariables[1] >= brobarCost)
        {
            pathingTarget = ResetPosition;
            Move();
            Behaviour = 2;
            CatchPanel.SetActive(false);
            GameManager.currencyVariables[1] -= brobarCost;
            ItemsFound.GemsCoinsPerminute += percentage;
            PlayerPrefs.SetFloat("GemsCoinsPerminute", ItemsFound.GemsCoinsPerminute);
            PlayerPrefs.SetFloat("BroBars", GameManager.currencyVariables[1]);
            PlayerPrefsX.SetFloatArray("CurrencyVariables", GameManager.currencyVariables);
            // Each accepted deal doubles the cost: 1, 2, 4, 8.
            brobarCost += brobarCost;
            PlayerPrefs.SetInt("BroBarCost", brobarCost);
        }
        else
        {
            // Without enough currency the shop opens, and the investor stays and keeps waiting.
            GM.BroBarShopPanel();
        }
    }

    public void No() {
        pathingTarget = ResetPosition;
        Behaviour = 2;
        Move();
        CatchPanel.SetActive(false);
    }
}
