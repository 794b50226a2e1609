/*
 * About every 0.2 seconds, hides all menu canvases while the shared OnGame flag is true and shows
 * them otherwise.
 */
using UnityEngine;

public class CanvasManager : MonoBehaviour
{
    public Canvas[] MenuCanvases;
    public static bool OnGame;
    private float timer;

    private void Update()
    {
        if(timer > 0.2f)
        {
            foreach(Canvas canvas in MenuCanvases)
            {
                if (OnGame)
                {
                    canvas.enabled = false;
                }
                else
                {
                    canvas.enabled = true;
                }
            }

            timer = 0;
        }
        else
        {
            // Throttles the loop over the canvases instead of running it every frame.
            timer = timer + Time.deltaTime;
        }

    }
}
