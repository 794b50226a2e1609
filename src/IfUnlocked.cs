/*
 * Holds one static unlocked flag shared by every script that reads it.
 */
using UnityEngine;

public class IfUnlocked : MonoBehaviour {


    public static bool unlocked;
}
