// Stand-in for UnityEngine.AudioSource, AudioClip and AudioListener (Unity engine): nothing is heard;
// a source "plays" its clip for the clip's length of game time (or until stopped, when looping).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        // A silent placeholder clip; the scene builder makes these for the game's sounds.
        public AudioClip() { }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
        public float length { get; private set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float pitch { get; set; } = 1f;

        bool playing;
        float startTime;

        // Stand-in only: how many times Play or PlayOneShot started a sound here.
        public int playCount { get; private set; }

        public bool isPlaying
        {
            get
            {
                if (!playing || clip == null) return false;
                if (loop || Time.time == startTime) return true;
                // Playing until the clip's length has passed (a 0 s clip ends after its first frame).
                return Time.time - startTime < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.0001f);
            }
        }

        public void Play()
        {
            // As in Unity, a disabled or inactive source, or one without a clip, plays nothing.
            if (clip == null || !isActiveAndEnabled) return;
            playing = true;
            startTime = Time.time;
            playCount++;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null && isActiveAndEnabled) playCount++;
        }

        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
