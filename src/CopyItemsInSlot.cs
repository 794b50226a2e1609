/*
 * A component whose Start and Update bodies are empty, so it does nothing.
 */
using UnityEngine;

public class CopyItemsInSlot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
