/*
 * Logs this object's child count every frame. Once there are more than 300 children, every one is
 * destroyed, because Destroy takes effect only after the update and childCount stays above 300 for
 * the whole loop.
 */
using UnityEngine;

public class DestroyPool : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        

        int vic = transform.childCount;
        Debug.Log(transform.childCount);
        for (int i = 0; i < vic; i++)
        {
            if (transform.childCount > 300)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
	}
}
