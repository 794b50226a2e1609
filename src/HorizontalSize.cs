/*
 * Every frame, shows only the first SwipePanels.RoomsOpen children of this object and tints the
 * menu panels, so the panel at SwipePanels.CamPosID gets Active[0] and the rest get Active[1].
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HorizontalSize : MonoBehaviour
{
    private RectTransform rt;
    public float childwidth = 35f;
    public bool menu = true;
    public List<Transform> childrenList;
    public int childrenEnableAmount;
    public List<Image> MenuPanels;
    public Color[] Active;
    public static bool updatepanel;

    // Use this for initialization
    void Start()
    {
        rt = GetComponent<RectTransform>();
        updatepanel = true;
    }

    // Update is called once per frame
    void Update()
    {
        childrenEnableAmount = SwipePanels.RoomsOpen;

        // Hiding every child first means rooms that have closed since the last frame are hidden
        // again.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < childrenEnableAmount; i++)
        {
            if (transform.childCount > 0)
                transform.GetChild(i).gameObject.SetActive(true);
        }

        UpdatePanel();
        updatepanel = false;
    }

    private void UpdatePanel()
    {
        for (int i = 0; i < MenuPanels.Count; i++)
        {
            // Each pass resets its panel to the inactive colour and then reapplies the active
            // colour to the current panel, so after the loop only that panel is highlighted.
            MenuPanels[i].color = Active[1];
            MenuPanels[SwipePanels.CamPosID].color = Active[0];
        }
    }
}
