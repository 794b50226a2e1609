/*
 * Handles the main click button. Each press adds Coinsperclick to currency 0, floats a pooled "+
 * N" label along the HUD and adds 3 China experience.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour
{
    public int Coinsperclick = 1;
    public Text gpc;

    public Transform GPCGO;
    public static Transform HUD;

    public Color[] Afford;
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => Clicked());
        
        // Static, so the last Click to start sets the HUD that every Click uses.
        HUD = transform.parent;

        GPCGO.CreatePool();
    }

    // Update is called once per frame
    void Update()
    {
        gpc.text = Coinsperclick.ToString();
    }

    public void Clicked()
    {
        GameManager.currencyVariables[0] = GameManager.currencyVariables[0] + Coinsperclick;
        Transform Item = GPCGO.Spawn(new Vector2(Random.Range(-300, 300), 0));
        Item.SetParent(HUD.transform);
        // Set again after parenting so the label lands relative to the HUD, at an x between -300
        // and 299.
        Item.localPosition = new Vector2(Random.Range(-300, 300), 0);
        Item.localScale = new Vector2(1, 1);
        Item.GetComponent<Text>().text = "+ " + Coinsperclick;
        CountryLevels.ChinaExp = CountryLevels.ChinaExp + 3;
    }
}
