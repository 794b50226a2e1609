using UnityEngine;

public class machineanimate : MonoBehaviour
{
    private Animator a;
    private AudioSource ass;
    // Start is called before the first frame update
    void Start()
    {
        a = gameObject.GetComponent<Animator>();
        ass = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ResearchVariables.PowerNodeInserted == 1) {
            a.enabled = true;
            ass.enabled = true;
        }else
        {
            a.enabled = false;
            ass.enabled = false;
        }
    }
}
