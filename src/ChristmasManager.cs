/*
 * Keeps the main camera locked below a parent transform while this piece is active. It also
 * handles leaving for the museum behind a white load-screen fade.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChristmasManager : MonoBehaviour
{
    private Animator LoadScreenAnim;
    public Transform Parent;
    private SwipePanels SP;
    private Transform CameraTransform;
    public float yPos;
    // Use this for initialization

    void Awake()
    {
        LoadScreenAnim = GameObject.Find("LoadScreen").GetComponent<Animator>();
        SP = GameManager.GMGO.GetComponent<SwipePanels>();
        CameraTransform = GameObject.Find("Main Camera").transform;
    }

    private void OnEnable()
    {
        // Offsets the camera down by yPos: a Parent at (10, 5) with yPos 3 puts it at (10, 2).
        CameraTransform.position = new Vector2(Parent.position.x, Parent.position.y - yPos);
    }
    private void Update()
    {
        
        CameraTransform.position = new Vector2(Parent.position.x, Parent.position.y - yPos);
    }
    public void Museum()
    {
        Leaving();
    }

    /// <summary>
    /// The refresh flags are raised before the fade, and the world state is restored two seconds
    /// later in Left, while the white screen covers the switch.
    /// </summary>
    private void Leaving()
    {
        GameManager.HearMusic = false;
        CheckingHowMuch.check = true;
        ItemsFound.check = true;
        Stats.check = true;
        LoadScreenAnim.SetTrigger("ShowWhite");
        Invoke("Left", 2f);
    }
    private void Left()
    {
        GameManager.ShowWorldTrigger = true;
        // Deactivating this object stops Update, which releases the camera.
        transform.gameObject.SetActive(false);
        DownstairsRoomManager.amDownstairs = false;
        GameManager.Exploring = false;
        LoadScreenAnim.SetTrigger("HideWhite");
        GameManager.HearMusic = true;
        CanvasManager.OnGame = false;
        SP.UpdatePanel();
    }
}
