/*
 * Holds inspector-assigned locked room objects; Start and Update do nothing.
 */
using UnityEngine;

public class LockedRoomsManager : MonoBehaviour {

    public GameObject[] LockedRooms;

	void Start () 
    {
	
	}

    void Update ()
    {
	
	}
}
