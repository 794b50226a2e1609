/*
 * Swaps the shared music source's clip and restarts playback, using the open track when this
 * object is enabled and the close track when it is disabled.
 */
using UnityEngine;

public class ChangeMusicPerScene : MonoBehaviour {

    public AudioClip trackOnOpen;
    public AudioClip trackOnClose;
    private void OnEnable()
    {
        MusicController.MC.AS.clip = trackOnOpen;
        MusicController.MC.AS.Play();
    }

    private void OnDisable()
    {
        MusicController.MC.AS.clip = trackOnClose;
        MusicController.MC.AS.Play();        
    }
    // Update is called once per frame
    private void Update () {
		
	}
}
