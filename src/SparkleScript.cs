/*
 * Shows the Shine object for three seconds, then hides it again.
 */
using UnityEngine;

public class SparkleScript : MonoBehaviour
{

    public GameObject Shine;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowShine()
    {
        Shine.SetActive(true);
        // Invoke finds removeShine by name, so renaming that method silently stops the hide.
        Invoke("removeShine", 3);
    }

    void removeShine()
    {
        Shine.SetActive(false);
    }
}
