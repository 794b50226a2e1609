/*
 * Mirrors the coin-per-minute countdown on an EnergyBar about five times a second. It tints the
 * bar with the event colour while the multiplier is above 1.
 */
using UnityEngine;
using UnityEngine.UI;
using EnergyBarToolkit;

public class CoinPerMinute : MonoBehaviour
{
    private EnergyBar EB;
    public GameObject SpeedUPCanvas;
    public Color[] eventColour;
    private FilledRendererUGUI FRUI;
    private float timer;
    // Use this for initialization
    private void Start()
    {
        EB = GetComponent<EnergyBar>();
        FRUI = GetComponent<FilledRendererUGUI>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (timer > 0.2f)
        {
            // Truncated to whole units: 12.8 shows as 12.
            EB.valueCurrent = (int)GameManager.CoinPerMinTimer;
            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }

        if (GameManager.coinperminMul > 1)
        {
            FRUI.spriteBarColor = eventColour[1];
        }
        else
        {
            FRUI.spriteBarColor = eventColour[0];
        }
    }

    /// <summary>
    /// Opens the speed-up canvas; this component does not change the timer itself.
    /// </summary>
    public void SpeedUpTime()
    {
        SpeedUPCanvas.SetActive(true);
    }
}
