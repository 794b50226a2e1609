/*
 * An empty component with no fields and empty callbacks, so attaching it has no effect at runtime.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.EventSystems;

public class MyLocalizedScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


}
