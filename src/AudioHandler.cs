/*
 * Applies saved sound-effect and music volumes to the AudioSources in the scene. It reapplies and
 * saves them whenever another script raises the static Check flag. The volumes and the flag are
 * static, so menus elsewhere change them and this component pushes the new values out on its next
 * frame.
 */
using UnityEngine;

public class AudioHandler : MonoBehaviour
{
    public static float SoundEffectsVol = 1f;
    public static float MusicVol = 1f;
    /// <summary>
    /// Raised elsewhere to request a one-off volume refresh; Update clears it after applying and
    /// saving.
    /// </summary>
    public static bool Check = false;


    private void Awake()
    {
        // MusicVol is read only when the effects key exists, because Update writes both keys
        // together.
        if (PlayerPrefs.HasKey("SoundEffectsVol"))
        {
            SoundEffectsVol = PlayerPrefs.GetFloat("SoundEffectsVol");
            MusicVol = PlayerPrefs.GetFloat("MusicVol");
            //   get all game objects
            var allGameObjects = FindObjectsOfType<GameObject>();

            // FindObjectsOfType returns only active objects, so sources activated later keep their
            // own volume until the next refresh.
            foreach (var go in allGameObjects)
            {
                if (go.GetComponent<AudioSource>())
                {
                    // Objects tagged Music get the music volume; every other AudioSource, tagged
                    // or not, gets the effects volume.
                    if (go.tag != "Music") go.GetComponent<AudioSource>().volume = SoundEffectsVol;
                    else if (go.tag == "Music") go.GetComponent<AudioSource>().volume = MusicVol;
                }
            }
        }
    }

    private void Update()
    {
        if (Check == true)
        {
            //   get all game objects
            var allGameObjects = FindObjectsOfType<GameObject>();

            foreach (var go in allGameObjects)
            {
                if (go.GetComponent<AudioSource>())
                {
                    if(go.tag != "Music") go.GetComponent<AudioSource>().volume = SoundEffectsVol;
                    else if (go.tag == "Music") go.GetComponent<AudioSource>().volume = MusicVol;
                }
            }
            PlayerPrefs.SetFloat("SoundEffectsVol", SoundEffectsVol);
            PlayerPrefs.SetFloat("MusicVol", MusicVol);
            Check = false;
        }
    }
}
