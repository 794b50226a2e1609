/*
 * Toggles its artifact's light and keeps this switch's GameObject name in SkullSequence's
 * MegaNames list while on, removing it when switched off. SkullSequence is taken from the
 * GameManager object in Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class MegaSwitch : MonoBehaviour
{
    private bool switched = false;

    public MegaArtifact MA;

    public SkullSequence SS;

    void Awake()
    {
        SS = GameObject.Find("GameManager").GetComponent<SkullSequence>();
    }

    public void press()
    {
        switched = !switched;

        if (switched)
        {
            MA.SwitchedOn = 1;
            SS.MegaNames.Add(this.gameObject.name);
        }
        else
        {
            MA.SwitchedOn = 0;
            SS.MegaNames.Remove(this.gameObject.name);
        }
    }

}
