/*
 * Drives a thief through a small state machine. It walks to the entrance and waits, then either
 * walks to a random target to steal or leaves, and finally returns to its reset point and disables
 * itself. Behaviour holds the state and pathingTarget the destination, while Move or the E key
 * builds a NavMesh2D path that Update follows waypoint by waypoint. Catch, called from outside,
 * rewards or costs Karma depending on whether the theft had happened, then shows one of two
 * panels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Burglar : MonoBehaviour
{
    /// <summary>
    /// State: 1 heads to the entrance, 2 to a steal target, 3 back to ResetPosition, and 0 only
    /// sets the speed.
    /// </summary>
    private int Behaviour;
    private Transform pathingTarget;
    private List<Vector2> path = new List<Vector2>();
    private int WalkSpeed;
    private bool BeenCaught, BeenCaughtFail;
    private int randomChance;
    /// <summary>
    /// Static, so it is shared by every Burglar; it is set once the steal finishes and read by
    /// Catch to choose between reward and penalty.
    /// </summary>
    public static bool Stealing;

    public SpriteRenderer sr;
    public Transform ResetPosition, Entrance;
    public List<Transform> targets;
    public GameObject[] CatchPanel;

    private void OnEnable()
    {
        // This random pick is overwritten with Entrance once Update runs state 1; state 2 later
        // draws a fresh target.
        pathingTarget = targets[Random.Range(0, targets.Count)];
        Behaviour = 1;
        // The delayed Move builds its path from ResetPosition, which is set a few lines below,
        // after a two-second pause.
        Invoke("Move", 2f);
        Stealing = false;
        transform.position = ResetPosition.position;
    }

    private void Update()
    {
        if (GameManager.Exploring == false)
        {
            if (Input.GetKeyDown("e"))
            {
                path = NavMesh2D.GetSmoothedPath(transform.position, pathingTarget.position);
                Behaviour = 1;
            }

            // Catch only raises flags. The matching coroutine starts on the next frame spent
            // outside exploring, and each flag is cleared so its coroutine starts once.
            if (BeenCaught == true)
            {
                StartCoroutine(Caught());
                BeenCaught = false;
            }
            if(BeenCaughtFail == true)
            {
                StartCoroutine(InTrouble());
                BeenCaughtFail = false;
            }
            switch (Behaviour)
            {
                case 0:
                    WalkSpeed = 10;
                    break;
                case 1:
                    pathingTarget = Entrance;
                    // The IsInvoking guard stops a new Check from being scheduled every frame
                    // while the thief stands at the entrance.
                    if (Vector2.Distance(transform.position, pathingTarget.position) < .1f && !IsInvoking("Check"))
                    {
                        // The integer overloads give a wait of 5 to 9 seconds and a randomChance
                        // of 1 or 2, so Check has an even chance of sending the thief to steal.
                        Invoke("Check", Random.Range(5, 10));
                        randomChance = Random.Range(1, 3);
                    }
                    WalkSpeed = 10;
                    break;
                case 2:
                    // On entering state 2 the entrance target is swapped for a random one. Check's
                    // Move runs two seconds later, so the path is built toward this new target.
                    if (pathingTarget == Entrance)
                    {
                        pathingTarget = targets[Random.Range(0, targets.Count)];
                    }
                    WalkSpeed = 10;
                    if (Vector2.Distance(transform.position, pathingTarget.position) < .1f && !IsInvoking("Steal"))
                    {
                        Invoke("Steal", 2f);
                    }
                    break;
                // Leaves faster than it arrives; on reaching the reset point it clears the shared
                // Stealing flag and deactivates itself.
                case 3:
                    pathingTarget = ResetPosition;
                    WalkSpeed = 15;
                    if (Vector2.Distance(transform.position, pathingTarget.position) < .1f)
                    {
                        Behaviour = 0;
                        Stealing = false;
                        gameObject.SetActive(false);
                    }
                    break;
            }

            // Moves toward path[0], drops it within 0.1 units, and flips the sprite to face the
            // side of the next waypoint.
            if (path != null && path.Count != 0)
            {
                transform.position = Vector2.MoveTowards(new Vector3(transform.position.x, transform.position.y, 1), path[0], WalkSpeed * Time.deltaTime);

                if (Vector2.Distance(transform.position, path[0]) < .1f)
                {
                    path.RemoveAt(0);
                }

                if (path.Count > 0)
                {
                    if (path[0].x < transform.position.x)
                    {
                        sr.flipX = true;
                    }
                    else
                    {
                        sr.flipX = false;
                    }
                }
            }
        }
    }

    public void Catch()
    {
        if(Stealing == true)
        {
            BeenCaught = true;
        }
        else
        {
            BeenCaughtFail = true;
        }
    }
    private void Check()
    {
        if(randomChance == 2)
        {
            Behaviour = 2;
            Invoke("Move", 2f);
        }
        else
        {
            Behaviour = 3;
            Invoke("Move", 2f);
        }
    }

    /// <summary>
    /// Marks the theft as done and heads home immediately instead of waiting for a delayed Move.
    /// </summary>
    private void Steal()
    {
        Stealing = true;
        Behaviour = 3;
        pathingTarget = ResetPosition;
        Move();
    }

    private void Move()
    {
        path = NavMesh2D.GetSmoothedPath(transform.position, pathingTarget.position);
    }

    /// <summary>
    /// Catching a thief after the theft adds one Karma and saves it; after a one-second wait the
    /// success panel appears and the burglar is hidden.
    /// </summary>
    private IEnumerator Caught()
    {
        path.Clear();
        GameManager.Karma++;
        PlayerPrefs.SetInt("Karma", GameManager.Karma);
        yield return new WaitForSeconds(1f);
        CatchPanel[0].SetActive(true);
        transform.position = ResetPosition.position;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Catching before any theft costs one Karma, saved at once, and shows the second panel.
    /// </summary>
    private IEnumerator InTrouble()
    {
        path.Clear();
        GameManager.Karma = GameManager.Karma - 1;
        PlayerPrefs.SetInt("Karma", GameManager.Karma);
        yield return new WaitForSeconds(1f);
        CatchPanel[1].SetActive(true);
        transform.position = ResetPosition.position;
        gameObject.SetActive(false);
    }
}
