/*
 * Links a UI slider to AudioHandler volumes. Start shows the stored volume times ten, and
 * updatesound divides the slider value by ten to write back the sound-effects or music volume,
 * picked by sound, then sets AudioHandler.Check.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollbarHandler : MonoBehaviour
{

    private Slider slider;
    public bool sound;

    // Use this for initialization
    void Start()
    {
        slider = gameObject.GetComponent<Slider>();
        if (sound)
        {
            slider.value = AudioHandler.SoundEffectsVol * 10;
        }
        else
        {
            slider.value = AudioHandler.MusicVol * 10;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void updatesound()
    {
        if (sound)
        {
            AudioHandler.SoundEffectsVol = slider.value/10;
        }
        else
        {
            AudioHandler.MusicVol = slider.value / 10;
        }
        AudioHandler.Check = true;
    }
}
