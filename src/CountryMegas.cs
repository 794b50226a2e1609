/*
 * Only stores an inspector-assigned GameObject array; it has no behaviour of its own.
 */
using UnityEngine;

public class CountryMegas : MonoBehaviour {

    public GameObject[] Megas;
}
