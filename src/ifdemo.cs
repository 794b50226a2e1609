/*
 * Holds a single demo flag, set on the component in the Inspector.
 */
using UnityEngine;

public class ifdemo : MonoBehaviour {

    public bool demo;
}
