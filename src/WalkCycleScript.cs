/*
 * Turns a spawned figure to face points of interest by flipping its child sprite on x. While
 * location is Roaming, it faces the mega button when MegaButton.megabuttonactivated is set, and
 * otherwise faces the burglar while Burglar.Stealing is set; the button takes priority. WalkCycle
 * wanders around the starting position at 4 units per second, picking a new target within radius 1
 * every 4 s. Awake caches the scene references these methods read.
 */
using UnityEngine;

public class WalkCycleScript : MonoBehaviour {

    Vector2 StartingPosition;
    Vector2 TargetPosition;
    Transform BurglarTransform;
    Transform ButtonTransform;
    public SpriteRenderer childSprite;
    float walkTimer;
    public Location location;
    WalkToMuseum WTM;
    public SpawningPeopleManager SPM;
    Transform spawnPos;
    float roamingtimer, timer;

    public enum Location
    {
        Walking,
        Roaming
    }

    private void Awake()
    {
        SPM = GameObject.Find("GameManager").GetComponent<SpawningPeopleManager>();
        spawnPos = SPM.SpawnPosition;
        StartingPosition = transform.position;
        TargetPosition = StartingPosition;
        BurglarTransform = GameManager.GM.Burglar.transform;
        ButtonTransform = GameManager.GM.MegaButtonGO.transform;
        WTM = GetComponent<WalkToMuseum>();
        roamingtimer = 3f;
    }
    private void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (location == Location.Roaming)
        {
            if (MegaButton.megabuttonactivated)
            {
                LookAtButton();
            }
            else if (Burglar.Stealing)
            {
                LookAtBurglar();
            }
        }
    }

    void WalkCycle()
    {
        // Stops moving within 0.1 of the target, so the figure settles once it arrives.
        if (Vector2.Distance(transform.position, TargetPosition) > 0.1f)
        {
            transform.position = Vector2.MoveTowards(transform.position, new Vector3(TargetPosition.x,TargetPosition.y,10), 4f * Time.deltaTime);
            if (transform.position.x > TargetPosition.x)
            {
                childSprite.flipX = true;
            } else
            {
                childSprite.flipX = false;
            }
        }
        if (walkTimer > 4f)
        {
            // The new target is relative to the fixed StartingPosition, not the current spot, so
            // wandering stays within about 1 unit of where the figure was at Awake.
            TargetPosition = StartingPosition + (Random.insideUnitCircle * 1);
            walkTimer = 0;
        } else
        {
            walkTimer += Time.deltaTime;
        }
    }

    void LookAtBurglar()
    {
        // flipX is true when the figure is to the right of the burglar, so the sprite faces left
        // toward it.
        if (transform.position.x > BurglarTransform.position.x)
        {
            childSprite.flipX = true;
        } else
        {
            childSprite.flipX = false;
        }
    }

    void LookAtButton()
    {
        if (transform.position.x > ButtonTransform.position.x)
        {
            childSprite.flipX = true;
        }
        else
        {
            childSprite.flipX = false;
        }
    }
}
