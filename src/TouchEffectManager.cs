/*
 * In Awake, copies the prefab and canvas assigned in the Inspector into statics that every
 * TouchEffect reads, ahead of the Start calls in the same scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class TouchEffectManager : MonoBehaviour
{
    public Transform EffectPrefab;
    public static Transform TouchEffectPrefab;
    public Transform frontcanvas;
    public static Transform frontcanvasstatic;
    // Use this for initialization
    void Awake()
    {
        TouchEffectPrefab = EffectPrefab;
        frontcanvasstatic = frontcanvas;
    }
}
