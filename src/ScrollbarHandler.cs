using UnityEngine;
using UnityEngine.UI;

public class ScrollbarHandler : MonoBehaviour
{

    private Slider sb;
    public bool sound;

    // Use this for initialization
    void Start()
    {
        sb = gameObject.GetComponent<Slider>();
        if (sound)
        {
            sb.value = AudioHandler.SoundEffectsVol * 10;
        }
        else
        {
            sb.value = AudioHandler.MusicVol * 10;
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
            AudioHandler.SoundEffectsVol = sb.value/10;
        }
        else
        {
            AudioHandler.MusicVol = sb.value / 10;
        }
        AudioHandler.Check = true;
    }
}
