/*
 * Spawns visitors on a timer, with the odds set once from the saved museum rating. One second
 * after Start, MuseumRate turns the rating into a SpawnChance threshold and a five-second
 * interval. While GameManager.rating and GameManager.MuseumClosed are both false, Update rolls
 * once per interval and spawns and parents a visitor on a high enough roll.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawningPeopleManager : MonoBehaviour
{
    public List<Transform> WalkTargets;

    public Transform SpawnPosition;
    public Transform WalkTarget;
    public Transform PersonToSpawn;

    public static int SpawnChance;

    private float timer;

    private int rndnumber;

    public Transform CharacterParent;

    private float checktimer;
    private float museumrating;

    // Start is called before the first frame update
    void Start()
    {
        // 31 exceeds every possible roll, so nothing spawns until MuseumRate runs.
        SpawnChance = 31;
        Invoke("MuseumRate", 1);
    }

    void MuseumRate()
        {
            museumrating = PlayerPrefs.GetFloat("MuseumRating");
            // A saved rating that matches none of these whole values, such as 2.5, keeps
            // SpawnChance at 31 and checktimer at 0.
            if (museumrating == 0 || museumrating == 1)
            {
                SpawnChance = 28;
                checktimer = 5f;
            }
            else if (museumrating == 2 || museumrating == 3)
            {
                SpawnChance = 24;
                checktimer = 5f;
            }
            else if (museumrating == 4 || museumrating == 5)
            {
                SpawnChance = 20;
                checktimer = 5f;
            }
            else if (museumrating == 6 || museumrating == 7)
            {
                SpawnChance = 16;
                checktimer = 5f;
            }
            else if (museumrating == 8 || museumrating == 9)
            {
                SpawnChance = 10;
                checktimer = 5f;
            }
            else if (museumrating == 10)
            {
                SpawnChance = 2;
                checktimer = 5f;
            }
        }

    

    // Update is called once per frame
    void Update()
        {

        if(!GameManager.rating && !GameManager.MuseumClosed)
        {
            if (timer > checktimer)
            {
                rndnumber = Random.Range(0, 30);

                // Rolls run from 0 to 29. With rating 4 the threshold is 20, so rolls of 20 to 29
                // spawn: a one-in-three chance every five seconds. Rating 10 gives 28 in 30.
                if (rndnumber >= SpawnChance)
                {
                    Transform pers = PersonToSpawn.Spawn(SpawnPosition.position, Quaternion.identity);
                    pers.GetComponent<CharacterMovement>().UpdateWalkTargets(false);
                    pers.SetParent(CharacterParent);
                }

                timer = 0;
            }
            else
            {
                timer += Time.deltaTime;
            }
        }

        

    }
}
