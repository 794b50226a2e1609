/*
 * Spins the object 0.15 degrees per frame and bobs its y between 0 and 0.5, a full cycle every two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class GOSpin : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(Vector3.up, 0.15f);
        transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time / 2, 0.5f), transform.position.z);
    }
}
