/*
 * Only stores an inspector-assigned Sprite array, Workers; no behaviour.
 */
using UnityEngine;

public class ElfManager : MonoBehaviour {

    public Sprite[] Workers;

}
