/*
 * Each frame, disables this object's Canvas while GameManager.Exploring or
 * DownstairsRoomManager.amDownstairs is true and enables it otherwise, so the canvas follows those
 * two static flags.
 */
using UnityEngine;
using UnityEngine.UI;

    public class turnoffCanvas : MonoBehaviour
    {

        private Canvas canvas;
        // Use this for initialization
        void Start()
        {
            canvas = GetComponent<Canvas>();
        }
        // Update is called once per frame
        void Update()
        {
            //If user is in the other buildings turn off to make them not active and blocking real mode
            if (GameManager.Exploring == true || DownstairsRoomManager.amDownstairs == true)
            {
                canvas.enabled = false;
            }
            else
            {
                canvas.enabled = true;
            }
        }
    }
