/*
 * Drives one pooled visitor through a small state machine held in CelebBehaviour: walking to a
 * room target, roaming inside, then leaving to the spawn point before being recycled. Each enable
 * runs init, which picks a target for the number of open rooms and calls StartEvent a second
 * later. StartEvent either sends the guest from outside along a NavMesh2D path or, when
 * alreadyinside is set, starts it roaming where it stands. Update runs the current state and
 * follows the path while not roaming. It rebuilds the path whenever enable is raised, often by a
 * delayed EnableMovement. GuestCount totals are raised on entry and lowered on exit.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
/// <summary>
/// This script handles path-finding and spawning in NPC's when player watches an add or buys an item from the shop "Celebrity Walk"
/// </summary>
public class WalkToMuseum : MonoBehaviour
{
    // Walking behaviour Stages
    // 3 - Exiting Museum
    // 2 - Roaming
    // 1 - Walking To Museum
    // 0 - Idle - Counting Down In SpawnPause

    public int CelebBehaviour;

    // Holds the Graphics and randomly selects between one
    public Sprite[] Celebs;

    // The walk target transform
    public Transform CelebWalkTarget;

    // Stores the Pathfinding route between last position and target position
    private List<Vector2> path;

    // Walkspeed from reset positon to target position
    public int WalkSpeed;

    // Reset Position of Guests End Point
    public Transform ResetPosition;

    // Roaming behaviour variables
    private float roamingTimer;
    /// <summary>
    /// When true, Update skips path following and WalkCycle moves the guest instead; walking in from
    /// StartEvent and state 3 clear it.
    /// </summary>
    private bool roaming;

    // To show new random walk target
    private float walkTimer;

    // Toggles movement for refreshing pathfinding script updates
    public bool enable;

    // Scripting Connections
    private SpawningPeopleManager SPM;
    private WalkCycleScript WCS;

    // How long to stay in the museum, chosen between determining upperlimit point in the start/awake function
    private float stayLength;
    private int maximum;

    // Track if a panel is open for only spawning in the correct guests
    private SwipePanels SP;

    // Transform of the startig position for this npc
    private Transform EntryDoor;

    // General game rewards for coins
    private Reward R;

    // Giving the guest money for entering museum, instead of the DIDN script
    private bool GiftOnce;

    /// <summary>
    /// Seconds between roaming retargets in WalkCycle, rolled in StartEvent.
    /// </summary>
    private float roamRetargetTime;

    public bool alreadyinside;
    /// <summary>
    /// Raised whenever the guest heads for a new target and cleared when it arrives there.
    /// </summary>
    public bool changingSpot;

    public int roomID;

    /// <summary>
    /// Points at a transform rather than a copy: OwnTarget while walking in or roaming, so the
    /// shared walk targets stay where they are, and ResetPosition when leaving.
    /// </summary>
    private Transform TargetPosition;

    // This guest's own target object, made once in Awake and moved to each spot it heads for
    private Transform OwnTarget;

    /// <summary>
    /// Looks up scene objects by name, so EntryDoor and GameManager must exist when the guest is
    /// created. Unless roomID already lies in 3 to 12, UpdatingWalkTargets changes nothing here.
    /// </summary>
    private void Awake()
    {
        EntryDoor = GameObject.Find("EntryDoor").transform;
        SP = GameObject.Find("GameManager").GetComponent<SwipePanels>();
        R = GameManager.GMGO.GetComponent<Reward>();
        SPM = GameObject.Find("GameManager").GetComponent<SpawningPeopleManager>();
        WCS = GetComponent<WalkCycleScript>();
        OwnTarget = new GameObject("temp").transform;
        UpdatingWalkTargets();
        ResetPosition = SPM.SpawnPosition;

    }

    private void OnEnable()
    {
        init();
    }

    /// <summary>
    /// Runs on every enable and again each time a roaming guest decides to stay. The target is
    /// picked before roomID is refreshed, so that pick uses the previous room count, and StartEvent
    /// picks again with the new one. The stay length is an int from 20 to 39 seconds.
    /// </summary>
    private void init()
    {
        // Update Waker Targets
        UpdatingWalkTargets();

        // Update Correct Panels 
        roomID = SwipePanels.RoomsOpen;

        // Determine how long to stay in museum, shorter because of day night speed
        stayLength = Random.Range(20, 40);

        // Because the pool requires a delay to record the position correctly, then Start the event for celebrity walk using welcmed guests
        Invoke("StartEvent", 1f);
    }

    // This will either spawn the gameobject in outside the door down to target, or start with the inside guests already
    // alreadyinside - will turn false on it's own but first it turns true from GameManager, Reward.cs Ad_CelebWalk
    public void StartEvent()
    {
        // The int Random.Range excludes its top value, so speed is 5 to 10 units per second and
        // the roam retarget interval is 2 to 5 seconds.
        WalkSpeed = Random.Range(5, 11);
        roamRetargetTime = Random.Range(2, 6);
        // Update Walker Targets
        UpdatingWalkTargets();

        changingSpot = true;

        if (!alreadyinside)
        {

            // The guest's own target is put within 1 unit of the chosen shared walk target, which
            // stays where it is, and the guest follows the path there.
            TargetPosition = OwnTarget;
            TargetPosition.position = CelebWalkTarget.position + (Vector3)Random.insideUnitCircle * 1;
            CelebBehaviour = 1;
            roaming = false;
        }
        else
        {
            // A guest already inside gets its own target, within 1 unit of where it stands. It is
            // counted at once, without the entry coin, and starts roaming in state 2.
            CelebWalkTarget = OwnTarget;
            TargetPosition = CelebWalkTarget;
            TargetPosition.position = transform.position + (Vector3)Random.insideUnitCircle * 1;
            GuestCount.CurrentGuestAmount++;
            GuestCount.TotalGuestAmount[0]++;
            GuestCount.updateGuests = true;
            GiftOnce = true;
            CelebBehaviour = 2;
            roaming = true;
            alreadyinside = false;
        }


        // Builds the path now; the path is only followed while roaming is false.
        Move();
    }
    private void SeekNextSpot()
    {
        changingSpot = true;
        // Update Waker Targets
        UpdatingWalkTargets();

        TargetPosition = OwnTarget;
        TargetPosition.position = CelebWalkTarget.position + (Vector3)Random.insideUnitCircle * 1;
        CelebBehaviour = 1;
        roaming = false;
    }

    private void Update()
    {
        // enable is a one-shot request: the path is rebuilt once from the current position and the
        // flag is cleared.
        if (enable)
        {
            Move();
            enable = false;
        }

        switch (CelebBehaviour)
        {
            case 0:
                //Nothing here since startevent will kick back in
                break;

            case 1:
                if (!GameManager.MuseumClosed)
                {
                    // The coin and the guest count are given once per pooled life, when the guest
                    // first comes within 5 units of the entry door; Reset clears GiftOnce.
                    if (!GiftOnce && Vector2.Distance(transform.position, EntryDoor.position) < 5f)
                    {
                        GiftCoins();
                        GuestCount.CurrentGuestAmount++;
                        GuestCount.TotalGuestAmount[0]++;
                        GuestCount.updateGuests = true;
                        GiftOnce = true;
                    }

                    if (Vector2.Distance(transform.position, TargetPosition.position) < 2)
                    {
                        CelebBehaviour = 2;
                        changingSpot = false;
                    }
                }
                else
                {
                    // Closing the museum sends walking and roaming guests to the exit. Case 3 sets
                    // the target to ResetPosition on the next frame, and the path there is built 2
                    // seconds later when EnableMovement raises enable.
                    CelebBehaviour = 3;
                    // Invoking enable movement to trigger the pathfinding update
                    Invoke("EnableMovement", 2);
                }
                break;

            case 2:
                if (!GameManager.MuseumClosed)
                {
                    WalkCycle();
                    // Determine length to stay in museum
                    if (roamingTimer >= stayLength)
                    {
                        // rnd is 0 to 3, so after each stay a guest leaves with a 1 in 4 chance.
                        // Otherwise init picks a new target and stay length, and StartEvent
                        // resumes walking a second later. For example, a guest who rolled a 25
                        // second stay decides after 25 seconds of roaming.
                        int rnd = Random.Range(0, 4);
                        if (rnd == 0)
                        {
                            CelebBehaviour = 3;
                            Debug.Log("Leaving");
                        }
                        else
                        {
                            init();
                            Debug.Log("Next Spot");
                        }
                        Invoke("EnableMovement", 2);
                        roamingTimer = 0;
                    }
                    else
                    {
                        roaming = true;
                        roamingTimer += Time.deltaTime;
                    }
                }
                else
                {
                    CelebBehaviour = 3;
                    // Invoking enable movement to trigger the pathfinding update
                    Invoke("EnableMovement", 2);
                }
                break;

            case 3:
                TargetPosition = ResetPosition;
                // Ensure the target in for roaming are not mixed
                roaming = false;



                // To reset to selected respawn point, then recycle gameobject back to pool
                if (Vector2.Distance(transform.position, TargetPosition.position) < 2)
                {
                    // Only the current count is lowered, for a guest that was counted in, and it
                    // never goes below zero.
                    if (GiftOnce && GuestCount.CurrentGuestAmount > 0)
                    {
                        GuestCount.CurrentGuestAmount -= 1;
                    }
                    GuestCount.updateGuests = true;
                    // Reset clears the state before the object returns to the pool, so a reused
                    // guest starts idle in state 0 and can collect the entry coin again.
                    Reset();
                    ObjectPoolExtensions.Recycle(this);
                }
                break;
        }

        // Movement while not roaming
        if (!roaming && path != null && path.Count != 0)
        {
            // Steps toward the first waypoint, drops it once within 0.1 units and faces the sprite
            // toward the next one. MoveTowards gives a Vector2, so the assigned position always has
            // a z of 0.
            transform.position = Vector2.MoveTowards(new Vector3(transform.position.x, transform.position.y, 1), path[0], WalkSpeed * Time.deltaTime);

            if (Vector2.Distance(transform.position, path[0]) < 0.1f)
            {
                path.RemoveAt(0);
            }

            if (path.Count > 0)
            {
                if (path[0].x < transform.position.x)
                {
                    WCS.childSprite.flipX = true;
                }
                else
                {
                    WCS.childSprite.flipX = false;
                }
            }

        }


    }

    private void EnableMovement()
    {
        enable = true;
    }

    // Reset Everything to be recycled
    private void Reset()
    {
        CelebBehaviour = 0;
        GiftOnce = false;
        enable = true;
        roamingTimer = 0;
    }

    // Gift one coin, show the floating coin text, update currency amount
    private void GiftCoins()
    {
        // Adds one coin to currencyVariables[0] and passes the new total to WithheldCoinAmount.
        // The floating label is a pooled copy of Reward.Coin, and its text is set before it is
        // spawned. It is reparented with worldPositionStays false, so the local position and unit
        // scale set just before it are kept under the coin's parent.
        GameManager.currencyVariables[0]++;
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

        Text coinText = Reward.CoinText.GetComponent<Text>();
        coinText.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1, false, false);
        coinText.color = Color.white;

        Transform coin = ObjectPoolExtensions.Spawn(Reward.Coin.gameObject.transform);
        coin.GetComponent<RemoveSelf>().enabled = true;
        coin.localScale = new Vector3(1, 1, 1);
        coin.localPosition = Reward.Coin.gameObject.transform.localPosition;

        Animator coinAnimator = coin.GetComponent<Animator>();
        coinAnimator.SetTrigger("Play");

        coin.SetParent(Reward.Coin.gameObject.transform.parent, false);
    }

    /// <summary>
    /// The number of candidate targets grows by four per open room: room 3 draws from indices 0 to
    /// 1, room 4 from 0 to 5, and room n from the first 4n−10, so room 12 uses 38. SPM.WalkTargets
    /// needs at least that many entries, and any other room value leaves CelebWalkTarget as it was.
    /// </summary>
    private void UpdatingWalkTargets()
    {
        switch (roomID)
        {
            case 3:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 2)];
                break;
            case 4:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 6)];
                break;
            case 5:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 10)];
                break;
            case 6:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 14)];
                break;
            case 7:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 18)];
                break;
            case 8:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 22)];
                break;
            case 9:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 26)];
                break;
            case 10:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 30)];
                break;
            case 11:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 34)];
                break;
            case 12:
                CelebWalkTarget = SPM.WalkTargets[Random.Range(0, 38)];
                break;
        }
    }

    // This handles Flipping the sprite depending upon thier direction as well as a new random walk location
    private void WalkCycle()
    {
        // Flip Sprites to fit the direction
        if (Vector2.Distance(transform.position, TargetPosition.position) > 0.1f)
        {
            // Roaming moves at a fixed 4 units per second whatever WalkSpeed is. Every roamRetargetTime
            // seconds the point is re-rolled within 2 units of the current position, so the guest
            // drifts around instead of returning to the room target.
            transform.position = Vector2.MoveTowards(transform.position, new Vector3(TargetPosition.position.x, TargetPosition.position.y, 10), 4f * Time.deltaTime);

            if (transform.position.x > TargetPosition.position.x)
            {
                WCS.childSprite.flipX = true;
            }
            else
            {
                WCS.childSprite.flipX = false;
            }
        }
        // Move them to a new location while they are waiting a couple seconds
        if (walkTimer > roamRetargetTime)
        {
            TargetPosition.position = transform.position + (Vector3)Random.insideUnitCircle * 2;
            walkTimer = 0;
        }
        else
        {
            walkTimer += Time.deltaTime;
        }
    }

    private void Move()
    {
        try
        {
            // Any exception from GetPath is swallowed, leaving the previous path in place.
            path = NavMesh2D.GetPath(transform.position, TargetPosition.position);
        }
        catch
        {

        }
    }
}
