/*
 * Fills the guests list with the children of GuestParent, adding the next child until the list is
 * as long as the child count. Each frame it then orders the guests by their world y position.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TestLayers : MonoBehaviour
{
    public List<Transform> guests;
    public GameObject GuestParent;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < GuestParent.transform.childCount; i++)
        {
            if (guests.Count < GuestParent.transform.childCount)
            {
                guests.Add(GuestParent.transform.GetChild(guests.Count));
            }
        }

        for (int i = 0; i < GuestParent.transform.childCount; i++)
        {
            guests = guests.OrderBy(guest => guest.transform.position.y).ToList();
        }
    }
}
