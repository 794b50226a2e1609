using UnityEngine;

public class machineanimate : MonoBehaviour
{
    private Animator anim;
    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ResearchVariables.PowerNodeInserted == 1) {
            anim.enabled = true;
            audioSource.enabled = true;
        }else
        {
            anim.enabled = false;
            audioSource.enabled = false;
        }
    }
}
