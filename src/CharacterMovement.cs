/*
 * Drives one museum visitor through a small state machine held in Behaviour: 1 walks in from the
 * spawn point, 2 roams between random targets, 3 walks back out and returns itself to the pool,
 * and 0 idles. A private tempTarget object, created on each enable, marks where the visitor is
 * heading. UpdateWalkTargets moves that target, Move asks NavMesh2D for a waypoint list, and
 * CheckWalkTargetDistance walks that list each frame. Nothing moves until UpdateWalkTargets has
 * been called, because that is what sets AllowMove and builds the first path. Passing the entry
 * door pays one coin and counts the guest in the shared GuestCount statics, and leaving counts
 * them back out.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterMovement : MonoBehaviour
{
    GameObject tempTarget;
    /// <summary>
    /// Waypoints still to walk; the first entry is the current one and is removed once reached.
    /// </summary>
    public List<Vector2> path;
    /// <summary>
    /// State code read by BehaviourHandler: 0 idle, 1 entering, 2 roaming, 3 leaving.
    /// </summary>
    public int Behaviour;
    public int roomID;
    public int WalkSpeed;
    public Transform EntryDoor;
    public Transform ResetPosition;
    public Transform WalkTarget;

    private Reward R;
    private SpawningPeopleManager SPM;
    /// <summary>
    /// Gates path following and behaviour updates; only UpdateWalkTargets sets it true.
    /// </summary>
    bool AllowMove;
    /// <summary>
    /// Makes the entry coin and guest count happen once per visit; ResetVariables clears it on each
    /// enable.
    /// </summary>
    bool GiftOnce;
    bool SetMove;
    /// <summary>
    /// Seconds to wait at each roaming target before picking the next one.
    /// </summary>
    float stayTime;
    public SpriteRenderer childsprite;

    float roamingTimer;

    void Awake()
    {
        EntryDoor = GameObject.Find("EntryDoor").transform;
        R = GameManager.GMGO.GetComponent<Reward>();
        SPM = GameObject.Find("GameManager").GetComponent<SpawningPeopleManager>();
    }

    void OnEnable()
    {
        // A fresh target object is made for each activation, and the leaving branch recycles it
        // along with the visitor.
        tempTarget = new GameObject("tempTarget");
        ResetVariables();
        ResetPosition = SPM.SpawnPosition;

        
    }

    private void ResetVariables()
    {
        tempTarget.transform.position = SPM.WalkTarget.position;
        WalkTarget = tempTarget.transform;
        Behaviour = 1;
        roamingTimer = 0;
        // The integer overload of Random.Range excludes the upper bound, so stayTime is 1 to 9
        // seconds and WalkSpeed is 5 to 10 units per second.
        stayTime = Random.Range(1, 10);
        WalkSpeed = Random.Range(5, 11);
        GiftOnce = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The room count is re-read every frame, so newly opened rooms become roaming destinations
        // for visitors already inside.
        roomID = SwipePanels.RoomsOpen;

        if (AllowMove == true)
        {
            CheckWalkTargetDistance();
            BehaviourHandler();
        }
        if (SetMove == true)
        {
            Move();
            SetMove = false;
        }
        

    }

    void BehaviourHandler()
    {
        switch (Behaviour)
        {
            //Dont do anything
            case 0:
                {
                    break;
                }

            //Entering the museum move towards the walktarget
            case 1:
                {

                    if (GameManager.MuseumClosed == false)
                    {
                        if (GiftOnce == false)
                        {
                            // Within 5 units of the entry door the visitor pays one coin and is
                            // counted as both a current and a total guest.
                            if (Vector2.Distance(transform.position, EntryDoor.position) < 5)
                            {
                                GiftCoins();
                                GuestCount.CurrentGuestAmount++;
                                GuestCount.TotalGuestAmount[0]++;
                                GuestCount.updateGuests = true;
                                GiftOnce = true;

                            }
                        }

                        // Reaching the first target within 0.2 units switches the visitor to
                        // roaming.
                        if (Vector2.Distance(transform.position, tempTarget.transform.position) < 0.2f)
                        {
                            Behaviour = 2;
                        }
                    }
                    else
                    {
                        // Closing the museum switches straight to leaving without moving
                        // tempTarget; leaving then waits until the visitor is within 2 units of
                        // wherever tempTarget currently is.
                        Behaviour = 3;
                    }
                    break;
                }

            //Stop at the target inside of the museum and Roam around
            case 2:
                {
                    if (GameManager.MuseumClosed == false)
                    {
                        Roaming();

                    }
                    else
                    {
                        Behaviour = 3;
                    }
                    break;
                }

            //Leaving the museum walk towards the house
            case 3:
                {
                    // Within 2 units of the exit target the guest is subtracted, never below zero,
                    // and both the target object and the visitor are recycled.
                    if (Vector2.Distance(transform.position, tempTarget.transform.position) < 2.0f)
                    {
                        if (GuestCount.CurrentGuestAmount > 0)
                        {
                            GuestCount.CurrentGuestAmount--;
                        }
                        GuestCount.updateGuests = true;
                        tempTarget.transform.Recycle();
                        this.Recycle();
                    }
                    break;
                }
        }
    }

    void CheckWalkTargetDistance()
    {
        if (path != null && path.Count != 0)
        {
            // Steps at most WalkSpeed * deltaTime toward the first waypoint, for example 5 * 0.02
            // = 0.1 units per frame at speed 5 and 50 fps.
            transform.position = Vector2.MoveTowards(new Vector3(transform.position.x, transform.position.y, 1), path[0], WalkSpeed * Time.deltaTime);
            if (Vector2.Distance(transform.position, path[0]) < 0.1f)
            {
                path.RemoveAt(0);

            }

            // Checked after the removal above so an emptied list is never indexed; the sprite
            // faces left when the next waypoint lies to the left of the visitor.
            if (path.Count > 0)
            {
                if (path[0].x < transform.position.x)
                {
                    childsprite.flipX = true;
                }
                else
                {
                    childsprite.flipX = false;
                }
            }
        }
    }

    void Roaming()
    {
        // The stay timer only runs while the visitor stands at the current target, so walking time
        // does not count toward stayTime.
        if (Vector2.Distance(transform.position, tempTarget.transform.position) < 0.2f)
        {
            if (roamingTimer >= stayTime)
            {
                // Yields 0 to 2, so there is a one in three chance of leaving after each finished
                // stay.
                int randomChance = Random.Range(0, 3);
                if (randomChance == 0)
                {
                    Behaviour = 3;
                    UpdateWalkTargets(true);
                }
                else
                {
                    UpdateWalkTargets(false);
                }
                roamingTimer = 0;

            }
            else
            {
                roamingTimer += Time.deltaTime;
            }            
        }

    }

    public void UpdateWalkTargets(bool Leaving)
    {
        if (Leaving == false)
        {
            // Each extra room adds four walk targets, so the exclusive upper index is 4 * roomID -
            // 10; for example roomID 5 picks from indices 0 to 9. The chosen point gets a random
            // offset of up to 2 units. Any roomID outside 3 to 13 leaves the target where it was,
            // but the path is still rebuilt below.
            switch (roomID)
            {
                case 3:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 2)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 4:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 6)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 5:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 10)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 6:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 14)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 7:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 18)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 8:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 22)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 9:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 26)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 10:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 30)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 11:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 34)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }

                case 12:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 38)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }
                case 13:
                    {
                        tempTarget.transform.position = SPM.WalkTargets[Random.Range(0, 42)].position + (Vector3)Random.insideUnitCircle * 2;
                        break;
                    }
            }

        }
        else
        {
            tempTarget.transform.position = ResetPosition.position;
        }
        // Enables movement and replaces the path toward the new target at once, without waiting
        // for the next frame.
        AllowMove = true;
        Move();
    }

    void GiftCoins()
    {
        // Adds one coin and passes the new total to WithheldCoinAmount.
        GameManager.currencyVariables[0]++;
        GameManager.GM.WithheldCoinAmount(GameManager.currencyVariables[0]);

        var R2 = Reward.CoinText.GetComponent<UnityEngine.UI.Text>();
        R2.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(1, false, false);
        R2.color = Color.white;

        // Spawns a copy of the reward coin at the original's local position and plays its
        // animation. It is parented under the same parent with worldPositionStays false, so that
        // local position is kept.
        Transform fc = Reward.Coin.gameObject.transform.Spawn();
        fc.GetComponent<RemoveSelf>().enabled = true;
        fc.localScale = new Vector3(1, 1, 1);
        fc.localPosition = Reward.Coin.gameObject.transform.localPosition;
        Animator anim = fc.GetComponent<Animator>();
        anim.SetTrigger("Play");
        fc.SetParent(Reward.Coin.gameObject.transform.parent, false);

    }

    void Move()
    {
        path = NavMesh2D.GetPath(transform.position, tempTarget.transform.position);
    }


}
