/*
 * Turns this object's AudioSource off while GameManager.Exploring is true and back on otherwise,
 * rechecked every frame.
 */
using UnityEngine;

public class constructionSound : MonoBehaviour {
    private AudioSource AS;
    // Use this for initialization
    void Awake() {
        AS = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Exploring)
        {
            AS.enabled = false;
        }
        else
        {
            AS.enabled = true;
        }
    }
}
