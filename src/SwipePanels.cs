/*
 * Moves the camera between the rooms that are currently active, one room at a time. Each frame,
 * Update counts the active children of RoomParent (or RoomParentDownstairs) to set RoomsOpen and
 * maxRoomID, reveals room objects for rooms that have items according to Stats, and eases CameraGO
 * toward RoomsActive[CamPosID], shifted down by ypos. A horizontal mouse drag of more than 60
 * pixels, or LeftButton and RightButton, steps the static CamPosID within 0..maxRoomID and calls
 * UpdatePanel. UpdatePanel hides every room panel and, after a short Invoke delay, shows the one
 * at CamPosID. Setting reassign rebuilds the room lists, and downstairs the camera follows
 * PanelPos2 instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SwipePanels : MonoBehaviour {
    public List<Transform> PanelPos;
    public List<Transform> PanelPos2;
    bool swiping = false;
    public float speed;

    Vector2 touchStartPos;
    Vector2 touchEndPos;
    /// <summary>
    /// Shared index into RoomsActive, RoomPanels and PanelPos2. maxRoomID is recomputed every frame
    /// as RoomsOpen - 1.
    /// </summary>
    public static int CamPosID = 3, maxRoomID = 2;
	public int camposid;
	Vector2 firstPressPos = new Vector2(0, 0);
	Vector2 secondPressPos = new Vector2(0, 0);
	Vector2 currentSwipe = new Vector2(0, 0);
	bool dragging = false;

    public Image[] MenuPanels;
    public Color[] Active;
    public List<Image> Rooms;

    public GameObject[] PanelInfos;
    public GameObject[] MenuButtons;
    public List<GameObject> RoomPanels;
    public List<GameObject> RoomsActive;

    public Transform CameraGO;
    public float ypos;

    public Transform[] RoomsShown;
    public Transform RoomParent;
    public Transform PanelParent;
    public Transform RoomParentDownstairs;
    public static int RoomsOpen;

	public GameObject[] threemenus;


	/// <summary>
	/// Static request flag: when set, the next Update empties RoomPanels and RoomsActive, calls
	/// ReApply on each active room, then clears the flag.
	/// </summary>
	public static bool reassign = false;
    // Use this for initialization

    void Start () {
        UpdatePanel();
    }


    void OnEnable()
    {
        // Selects index 2 and moves the camera only one speed * deltaTime step toward PanelPos[2].
        // Update carries the movement on from there.
        CamPosID = 2;
        CameraGO.position = Vector2.MoveTowards(CameraGO.position, new Vector2(PanelPos[CamPosID].position.x, PanelPos[CamPosID].position.y - ypos), speed * Time.deltaTime);
        UpdatePanel();
        // Hides all panels right away. UpdatePanel's delayed ShowCountryPanel then shows the
        // current one 0.01 s later.
        for (int i = 0; i < RoomPanels.Count; i++)
        {
            RoomPanels[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counts only direct children that are active themselves (activeSelf), whatever the parent's
    /// own state. Grandchildren are not counted.
    /// </summary>
    public int ChildCountActive(Transform t)
    {
        int count = 0;
        foreach (Transform child in t)
            if (child.gameObject.activeSelf) count++;
        return count;
    }

	public float timer;
    // Update is called once per  frame
    void Update () {
		camposid = CamPosID;

		if(reassign == true) {
			// Both lists are emptied before ReApply runs, so entries for rooms that are no longer
			// active are dropped.
			RoomPanels.Clear();
			RoomsActive.Clear();
			for(int i = 0; i < RoomParent.childCount; i++) {
				if(RoomParent.GetChild(i).gameObject.activeInHierarchy) {
					RoomParent.GetChild(i).gameObject.GetComponent<TurnOnPanelInfo>().ReApply();
				}
			}
			reassign = false;
		}

        if (!DownstairsRoomManager.amDownstairs)
        {
            // Example: 4 active children gives RoomsOpen 4 and maxRoomID 3, so RightButton stops
            // at index 3. With no active children, maxRoomID is -1.
            RoomsOpen = ChildCountActive(RoomParent);
        }
        else
        {
            RoomsOpen = ChildCountActive(RoomParentDownstairs);
        }
        maxRoomID = RoomsOpen - 1;
        CheckingRooms();
        if (GameManager.Exploring == false)
        {
            MouseSwipeControls();

            if (MenuButtonsCheck.MenusOpen == false && MegaButton.ManicCoinRush == false && TutorialScript.inTutorial == false)
            {

                // The camera follows the selected room only when no drag is in progress, the
                // screen is not shaking, the player is not downstairs and the colour wheel is off.
                if (dragging == false && SkullSequence.shakeScreen == false && DownstairsRoomManager.amDownstairs == false
                    && FloorColours.ColourWheelTurnedOn == false)
                {

                    CameraGO.position = Vector2.MoveTowards(CameraGO.position, new Vector2(RoomsActive[CamPosID].transform.position.x,
                    RoomsActive[CamPosID].transform.position.y - ypos), speed * Time.deltaTime);

                }

                SwipeControls();

            }
        }
        else
        {
            // While exploring, every room panel is hidden on each frame.
            for (int i = 0; i < RoomPanels.Count; i++)
            {
                RoomPanels[i].SetActive(false);
            }
        }

        if (DownstairsRoomManager.amDownstairs == true)
        {
            MouseSwipeControls();

            // Downstairs, the camera targets PanelPos2 whatever the Exploring flag and menu state
            // are.
            CameraGO.position = Vector2.MoveTowards(CameraGO.position, new Vector2(PanelPos2[CamPosID].position.x,
  PanelPos2[CamPosID].position.y - ypos), speed * Time.deltaTime);
        }
    }

    public void UpdatePanel()
    {
        if (FloorColours.ColourWheelTurnedOn == false)
        {
            HorizontalSize.updatepanel = true;

            // Delayed by 0.01 s so that the hiding loop below runs first and the selected panel is
            // shown after it. Invoke finds the method by its name string.
            Invoke("ShowCountryPanel", 0.01f);
            if (RoomPanels.Count > 0)
            {
                for (int i = 0; i < RoomPanels.Count; i++)
                {
                    RoomPanels[i].gameObject.SetActive(false);
                }
            }
        }
    }

    void ShowCountryPanel()
    {
        // Does nothing downstairs or when the list is empty. A CamPosID at or beyond
        // RoomPanels.Count throws.
        if (RoomPanels.Count > 0 && !DownstairsRoomManager.amDownstairs)
        {
            if (CamPosID >= 3)
            {
                RoomPanels[CamPosID].gameObject.SetActive(true);
            }
            else
            {
                RoomPanels[CamPosID].gameObject.SetActive(true);
            }

        }
    }

    public void resetCamera()
    {
        CamPosID = 2;
        // Needs at least three RoomPanels entries, or indexing 2 throws.
        RoomPanels[CamPosID].gameObject.SetActive(true);
    }
    void SwipeControls()
    {
        if (MenuButtonsCheck.MenusOpen == false && dragging == false)
        {
            // Stores each touch's start position and latest position. When several touches are
            // active, the last one in Input.touches overwrites the values.
            for (int i = 0; i < Input.touches.Length; i++)
            {
                //Check for the begining of a touch
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    touchStartPos = Input.touches[i].position;
                    touchEndPos = Input.touches[i].position;
                }

                // Handle continuous movement
                if (Input.touches[i].phase == TouchPhase.Moved)
                {
                    touchEndPos = Input.touches[i].position;
                    //Update the endpoint as the touch moves

                }

                // Check for the end of touch
                if (Input.touches[i].phase == TouchPhase.Ended)
                {
                }
            }
        }
    }
	private void MouseSwipeControls() {
		// The timer climbs toward 1 s while no menu is open and resets to 0 while one is, so
		// presses within 0.1 s of a menu closing are ignored.
		if(MenuButtonsCheck.MenusOpen == false) {
			if(timer < 1f) {
				timer += Time.deltaTime;

			}
		} else {
			timer = 0f;
		}

		if(timer >= 0.1f) {
			if(Input.GetMouseButtonDown(0)) {
				firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}
			if(Input.GetMouseButtonUp(0)) {
				secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				float dragx = secondPressPos.x - firstPressPos.x;
				// Example: press at x=100 and release at x=180 gives dragx 80, which calls
				// LeftButton and lowers the index. Releasing at x=30 gives -70 and calls
				// RightButton. Moves between -60 and 60 do nothing.
				if(dragx > 60) {
					LeftButton();

				}
				if(dragx < -60) {
					RightButton();
				}
			}

		} else {
			// Both positions are cleared while swipes are ignored, so a press made during the wait
			// cannot pair with a later release.
			firstPressPos = new Vector2(0, 0);
			secondPressPos = new Vector2(0, 0);
		}


	}
	public void LeftButton() {
        if (FloorColours.ColourWheelTurnedOn == false)
        {
            // Stops at 0, but UpdatePanel still runs, so the current panel is re-shown.
            if (CamPosID > 0)
            {
                CamPosID -= 1;
            }
            UpdatePanel();
        }
    }

    public void RightButton()
    {
        if (FloorColours.ColourWheelTurnedOn == false)
        {
            // If rooms have closed and CamPosID is already above maxRoomID, it stays where it is
            // rather than being pulled back.
            if (CamPosID < maxRoomID)
            {
                CamPosID += 1;
            }
            UpdatePanel();
        }
    }
    /// <summary>
    /// Only ever activates room objects, never deactivates them. The rooms map to RoomsShown
    /// indices 3 to 14 in the same order as Stats; indices 0 to 2 are not touched.
    /// </summary>
    void CheckingRooms()
    {
        if (Stats.ChinaItems > 0)
        {
            RoomsShown[3].gameObject.SetActive(true);
        }
        if (Stats.EgyptItems > 0)
        {
            RoomsShown[4].gameObject.SetActive(true);
        }
        if (Stats.SpainItems > 0)
        {
            RoomsShown[5].gameObject.SetActive(true);
        }
        if (Stats.EnglandItems > 0)
        {
            RoomsShown[6].gameObject.SetActive(true);
        }
        if (Stats.AmericaItems > 0)
        {
            RoomsShown[7].gameObject.SetActive(true);
        }
        if (Stats.RussiaItems > 0)
        {
            RoomsShown[8].gameObject.SetActive(true);
        }
        if (Stats.PeruItems > 0)
        {
            RoomsShown[9].gameObject.SetActive(true);
        }
        if (Stats.GreeceItems > 0)
        {
            RoomsShown[10].gameObject.SetActive(true);
        }
        if (Stats.ItalyItems > 0)
        {
            RoomsShown[11].gameObject.SetActive(true);
        }
		if (Stats.SkullItems > 0) {
			RoomsShown[12].gameObject.SetActive(true);
		}
		if (Stats.DinoItems > 0) {
			RoomsShown[13].gameObject.SetActive(true);
		}
		if (Stats.RetroItems > 0) {
			RoomsShown[14].gameObject.SetActive(true);
		}
    }

}
