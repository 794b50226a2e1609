/*
 * Swaps this room's wall and roof sprites every frame, depending on whether an active room follows
 * it among its siblings: index 0 when none was found, index 1 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteManager : MonoBehaviour
{

    public Transform NextRoom;

    public Sprite[] s;
    public Sprite[] rs;
    public Image selfimage;
    public Image RoofImage;

    private SwipePanels SP;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named GameManager carrying a SwipePanels component.
        SP = GameObject.Find("GameManager").GetComponent<SwipePanels>();
    }

    // Update is called once per frame
    void Update()
    {
        GetNext();
        CheckLocked();
    }

    void GetNext()
        {
            Transform currentchild = this.transform;
            Transform parent = this.transform.parent;
            int numberOfChildren = parent.childCount;
            int cindex;
            NextRoom = null;

            for(int i = 0; i < numberOfChildren; i++)
                {
                    if(parent.GetChild(i) == currentchild)
                        {
                        cindex = parent.GetChild(i).GetSiblingIndex();
                        

                        // The loop keeps overwriting, so NextRoom ends as the last active later
                        // sibling; with siblings A (this), B and C all active, it becomes C.
                        for(int k = cindex; k < numberOfChildren; k++)
                            {
                            if(parent.GetChild(k).gameObject.activeInHierarchy && parent.GetChild(k) != currentchild)
                                {
                                NextRoom = parent.GetChild(k);
                                }
                            }
                        
                        }
                }
        }

    void CheckLocked()
    {
            // GetNext clears NextRoom first, so it is null once no active room follows.
            if(NextRoom ==null)
                {
                    selfimage.sprite = s[0];
                    RoofImage.sprite = rs[0];
                }
                else
                {
                    selfimage.sprite = s[1];
                    RoofImage.sprite = rs[1];
               }
    }
}
