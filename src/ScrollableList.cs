using UnityEngine;

public class ScrollableList : MonoBehaviour
{
    public Transform itemPrefab;
    public int itemCount = 10;
    public int columnCount = 1;

    public Transform ParentGO;

    // Use this for initialization
    void Start()
    {
        RectTransform itemRect = itemPrefab.GetComponent<RectTransform>();

        RectTransform rect = ParentGO.GetComponent<RectTransform>();

        /* Calculate the width and height of each child item.
        */
        
            float width = rect.rect.width / columnCount;

        int rowCount = itemCount / columnCount;
        
            if (itemCount % columnCount > 0)
                rowCount++;

        //Adjust the height of the RectTransform so it fits all rows. 
        float height = width * rowCount;
        
        rect.offsetMin = new Vector2(-height / 2, rect.offsetMin.y);
        rect.offsetMax = new Vector2(height / 2, rect.offsetMax.y);

        int rowi = 0;
        for (int i = 0; i < itemCount; i++)
        {
                /* Start a new row every time i is divisible by the column count.
                */
                if (i % columnCount == 0)
                    rowi++;

                /* Spawn and initialize the item.
                 */
                Transform item = itemPrefab.Spawn();
                item.SetParent(ParentGO);
                item.name = gameObject.name + " item at (" + i + "," + rowi + ")";
                item.transform.parent = ParentGO;

                RectTransform rt = item.GetComponent<RectTransform>();
                /* Calculate the x and y position of our item based on the iteration.
                 */
                float x = -rect.rect.width / 2 + width * (i % columnCount);

            rt.offsetMin = new Vector2(x, -(itemRect.offsetMax.y/40));

                /* Adjust the size of the item to fit within the grid evenly.
                 */

                x = (rt.offsetMin.x + width);
                rt.offsetMax = new Vector2( x, itemRect.offsetMax.y / 40);
            
        }
    }
}
