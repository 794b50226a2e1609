/*
 * A component holding a public array of worker sprites.
 */
using UnityEngine;

public class WorkerManager : MonoBehaviour
{
    //Holds the sprite list, can be host to more than one sprite, choose based on random selection
    public Sprite[] Workers;
}
