/*
 * Enables this object's Button component only while TargetGO is active in the hierarchy,
 * rechecking every frame so the button follows the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckTargetisOn : MonoBehaviour
{
    public GameObject TargetGO;
    private Button b;
    // Use this for initialization
    void Start()
    {
        b = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if (TargetGO.activeInHierarchy)
        {
            b.enabled = true;
        }
        else
        {
            b.enabled = false;
        }
    }
}
