/*
 * Holds the character sprites that visitors pick from at random.
 */
using UnityEngine;

public class CharacterSprites : MonoBehaviour
{
    public Sprite[] Characters;
}
