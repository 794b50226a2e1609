/*
 * Enables this object's Button component only while TargetGO is active in the hierarchy,
 * rechecking every frame so the button follows the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckTargetisOn : MonoBehaviour
{
    public GameObject TargetGO;
    private Button button;
    // Use this for initialization
    void Start()
    {
        button = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if (TargetGO.activeInHierarchy)
        {
            button.enabled = true;
        }
        else
        {
            button.enabled = false;
        }
    }
}
