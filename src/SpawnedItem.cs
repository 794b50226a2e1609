/*
 * Has one private targetpos field and empty Unity callbacks, so it adds no behaviour.
 */
using UnityEngine;

public class SpawnedItem : MonoBehaviour
{
    Vector2 targetpos;
    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
