/*
 * Sets the "skip" trigger on the assigned Animator whenever SkipAnimation is called.
 */
using UnityEngine;

public class skipAnim : MonoBehaviour
{
    public Animator anim;

    public void SkipAnimation()
    {
        anim.SetTrigger("skip");
    }
}
