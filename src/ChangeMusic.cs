/*
 * Each time this object is enabled, asks the shared MusicController to play track 2 when skull is
 * set and track 1 otherwise.
 */
using UnityEngine;

public class ChangeMusic : MonoBehaviour
{
    private MusicController MC;
    public int MusicID;
    public bool skull;
    // Use this for initialization
    private void OnEnable()
    {
        MC = GameObject.Find("CameraComponents").GetComponent<MusicController>();

        if(skull == false)
        {
            MusicController.MC.PlayMusic(1);
        }
        else
        {
            MusicController.MC.PlayMusic(2);
        }
    }

    private void Update()
    {
    }
}
