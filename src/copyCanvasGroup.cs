/*
 * Copies CG's alpha onto this object's own CanvasGroup every frame, so both fade together.
 */
using UnityEngine;

public class copyCanvasGroup : MonoBehaviour {

    public CanvasGroup CG;
    private CanvasGroup CGself;
	// Use this for initialization
	void Start () {
        CGself = GetComponent<CanvasGroup>();
	}
	
	// Update is called once per frame
	void Update () {
        CGself.alpha = CG.alpha;
	}
}
