/*
 * Each frame finds the room just before this one among its parent's children and shows PrevImage
 * only when there is none, so the left arrow reads as locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckLeft : MonoBehaviour
{
    public Transform PrevRoom;
    public Sprite[] s;
    public Image PrevImage;
    private SwipePanels SP;
   
    // Use this for initialization
    void Start()
    {
        SP = GameObject.Find("GameManager").GetComponent<SwipePanels>();
    }

    // Update is called once per frame
    void Update()
    {
        CheckingPrevRoom();
        CheckLocked();
    }

    /// <summary>
    /// Looks only one sibling back. For a room at child index 3 it returns child 2 if that child is
    /// active in the hierarchy, otherwise null, without searching further back. The first child
    /// always gets null.
    /// </summary>
    Transform GetPrev()
    {
        Transform room = transform;
        Transform Container = transform.parent;
        int count = Container.childCount;

        for (int curRoom = 0; curRoom < count; curRoom++)
        {
            if (Container.GetChild(curRoom) == room && room != Container.GetChild(0))
            {
                if (Container.GetChild(curRoom - 1).gameObject.activeInHierarchy == true)
                {
                    return Container.GetChild(curRoom - 1);
                }
            }
        }
        return null;
    }

    void CheckingPrevRoom()
    {
        PrevRoom = GetPrev();
    }

    void CheckLocked()
    {
        if (PrevRoom == null)
        {
            PrevImage.enabled = true;
        }
        else
        {
            PrevImage.enabled = false;
        }
       
    }
}
