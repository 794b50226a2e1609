/*
 * Holds the music AudioSource and picks tracks: Awake registers the first instance as MC and
 * starts the Halloween or Christmas track when FestiveManager selects one, and PlayMusic swaps the
 * clip by a numeric code and plays it.
 */
using UnityEngine;

public class MusicController : MonoBehaviour

{


    public static MusicController MC;
    bool once;

    public AudioClip[] MuseumTracks;
    public AudioClip[] GameTracks;
    public AudioClip[] TownTracks;
    public AudioClip[] DownStairs;
    public AudioClip[] SecretTracks;
    public AudioClip[] HorrorTrack;
    public AudioClip[] XmasTrack;


    public AudioSource AS;

    void Awake()
    {
        if (MC == null)
        {
            MC = this;
        }

        AS = GetComponent<AudioSource>();



        if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
        {
            AS.clip = HorrorTrack[0];
            AS.Play();
        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
        {
            AS.clip = XmasTrack[0];
            AS.Play();
        }

    }

    public void PlayMusic(int i) // Called from Immerse Museum Manager
    {
        // Codes 1 to 4 pick the museum, secret, downstairs or game tracks, the last three at
        // random because the integer Random.Range excludes its upper bound; any other code plays
        // the festive track or, outside a festival, MuseumTracks[1].
        if (i == 1)
        {
            AS.clip = MuseumTracks[0];
        }
        else if(i == 2)
        {
            AS.clip = SecretTracks[Random.Range(0, SecretTracks.Length)];
        }
        else if (i == 3)
        {
            AS.clip = DownStairs[Random.Range(0, DownStairs.Length)];

        }
        else if (i == 4)
        {
            AS.clip = GameTracks[Random.Range(0, GameTracks.Length)];

        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Halloween)
        {
            AS.clip = HorrorTrack[0];
        }
        else if (FestiveManager.whichFestive == FestiveManager.Festive.Christmas)
        {
            AS.clip = XmasTrack[0];
        }
        else
        {
            AS.clip = MuseumTracks[1];
        }


        AS.Play();
       

}
}
