using UnityEngine;
using UnityEngine.UI;

public class AdjustWidth : MonoBehaviour {

	RectTransform rt;			// used to resize the rectTransform
	public Transform ItemstoFindParent;			//parent of the child items that are counted in this group
	public float width;				//width (size delta) of panel - it changes depending on how many children.
	public int childrenactive;
	public bool counter;
	public Text countertext;
	int charlength;
	public float rectWidth;
	public RectTransform itemRect;

	// Use this for initialization
	void Start () {
		rt = gameObject.GetComponent<RectTransform>();	//get RectTransform
	}

	void Update () {
		//if we are using the rectTransform to stretch out based upon how many children are inside it.
		if (!counter) {
			childrenactive = ChildCountActive(ItemstoFindParent);
			if (childrenactive > 0) {
				width = itemRect.sizeDelta.x * (childrenactive + 1);
			} else {
				width = 0;
			}
			//assign the new width to the RectTransform, keeping its height
			rt.sizeDelta = new Vector2 (width, rt.sizeDelta.y);
			//if rectTransform is being used for our counter - number text
		} else if (counter) {
			charlength = countertext.text.Length;
			//if our number is single digit or lower
			if (charlength <= 1) {
				width = (rectWidth * charlength);
			} else {
				width = ((rectWidth / 2) * charlength);
			}
			//assign the new width to the RectTransform
			rt.sizeDelta = new Vector2 (width, 10);
		}
	}
	
	// Count how many active child items are present
	public int ChildCountActive( Transform t  )
	{
		int activeCount = 0;
		foreach ( Transform child in t )
		{
			if (child.gameObject.activeInHierarchy)
			{
				activeCount++;
			}
		}
		return activeCount;
	}
}
