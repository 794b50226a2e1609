/*
 * Keeps a shared array of 15 construction statuses, where 0 means a room shows its construction
 * overlay. On first run it creates and saves an all-zero array; otherwise it loads the saved one.
 * Every frame, each active room in RoomsOpen shows or hides its overlay in ConstructionRooms at
 * the same index. 0.2 s after Awake, achievements 20 and 21 are checked and Stats is refreshed.
 * The array is saved again on quit and on pause.
 */
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;
using UnityEngine.SceneManagement;

public class UnderContruction : MonoBehaviour {

    public static int[] RoomConstructionStatus = new int[15];
    public Image[] ConstructionRooms;
    public int[] temprooms;
    public Transform SmokePuff;
    public GameObject ConstructionSoundGO;
    Stats stats;
    public GameObject[] RoomsOpen;
    // Use this for initialization
    void Awake () {
        stats = GameObject.Find("GameManager").GetComponent<Stats>();
        // Scheduled before the array is loaded but runs 0.2 s later, so it sees the loaded values.
        Invoke("PlayerPrefsCheck", 0.2f);
        if (PlayerPrefs.HasKey("RoomConstructionStatus"))
            RoomConstructionStatus = PlayerPrefsX.GetIntArray("RoomConstructionStatus");
        else
        {
            for (int i = 0; i < 15; i++)
            {
                RoomConstructionStatus[i] = 0;
            }
            PlayerPrefsX.SetIntArray("RoomConstructionStatus", RoomConstructionStatus);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Arrays are reference types, so temprooms is the same array as the static one and shows
        // live values.
        temprooms = RoomConstructionStatus;
        for (int i = 0; i < RoomsOpen.Length; i++)
        {
            if (RoomsOpen[i].activeInHierarchy)
            {
                // Only rooms whose object is active are touched; inactive ones keep their last
                // overlay state.
                if (RoomConstructionStatus[i] == 0) {
                    ConstructionRooms[i].gameObject.SetActive(true);
                }
                else
                {
                    ConstructionRooms[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void PlayerPrefsCheck()
    {
        if (PlayerPrefs.HasKey("RoomConstructionStatus"))
        {
            if (RoomConstructionStatus[0] > 0) 
            {
                AchievementHandler.WhichAchievement(20);
            }
            // Achievement 21 needs statuses 0 through 8 all above 0; indices 9 to 14 are not
            // checked.
            if (RoomConstructionStatus[0] > 0 && RoomConstructionStatus[1] > 0 && RoomConstructionStatus[2] > 0 && RoomConstructionStatus[3] > 0 && RoomConstructionStatus[4] > 0 && RoomConstructionStatus[5] > 0 && RoomConstructionStatus[6] > 0 && RoomConstructionStatus[7] > 0 && RoomConstructionStatus[8] > 0)
            {
                AchievementHandler.WhichAchievement(21);
            }
        }
        stats.UpdateAmounts();
    }

    void OnApplicationQuit()
    {
        PlayerPrefsX.SetIntArray("RoomConstructionStatus", RoomConstructionStatus);
    }

    void OnApplicationPause(bool pausedStatus){
        if (pausedStatus == true)
        {
            PlayerPrefsX.SetIntArray("RoomConstructionStatus", RoomConstructionStatus);
        }
    }
}
