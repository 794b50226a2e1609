/*
 * Logs this object's child count every frame. Once there are more than 300 children, the oldest
 * ones are destroyed, so that 300 stay.
 */
using UnityEngine;

public class DestroyPool : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        

        int childCount = transform.childCount;
        Debug.Log(transform.childCount);
        for (int i = 0; i < childCount; i++)
        {
            if (childCount - i > 300)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
	}
}
