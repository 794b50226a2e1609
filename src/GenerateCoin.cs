/*
 * Spawns pooled coin or bar icons at a start point and tweens them to a counter. Other code sets
 * whichone to choose coins or bars, then raises spawncoins or spawncoinsWorld. Update consumes
 * each flag once, so one request gives one burst. Start must run first, because it creates both
 * pools and publishes ParentGO through ParentGOstatic.
 */
using UnityEngine;
using milaTor.Actor;

public class GenerateCoin : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares these burst sizes and code sets them.
	/// </summary>
	[Header("How many coins we want to spawn")]
	public static int CoinAmount = 10;
	public static int BarAmount = 1;
	[Header("What we aim the coins at")]
	public Transform Target;
    [Header("What we aim the bars at")]
    public Transform Target2;
	[Header("What we set the parent of the spawned coins as")]
	public Transform ParentGO;
	public static Transform ParentGOstatic;
	[Header("What prefab we are using")]
	public Transform CoinPrefab;
	public Transform CoinEffectPrefab;
    public Transform BarPrefab;
    public Transform BarEffectPrefab;
    [Header("What position we want them to spawn from")]
	public Transform SpawnPos;
	/// <summary>
	/// Callers set this before raising spawncoinsWorld; its position is projected to screen space.
	/// </summary>
	public static Transform SpawnPosWorld;
	private Vector2 screenPos;
    /// <summary>
    /// 0 spawns coins; any other value spawns bars.
    /// </summary>
    public static int whichone;
	[Header("Shall we spawn the coins")]
	public static bool spawncoins;
	public static bool spawncoinsWorld = false;


	void Start () {
		ParentGOstatic = ParentGO;
		CoinPrefab.CreatePool ();
        BarPrefab.CreatePool();

	}
	void Update () {
		if(spawncoins == true) {
			ShowCoins (false);
			// Clearing the flag after the call turns a per-frame check into a single burst.
			spawncoins = false;
		}
		if(spawncoinsWorld == true) {
			ShowCoins (true);
			spawncoinsWorld = false;

		}
	}

	void OnEnable() {
	}
	void ShowCoins (bool worldPosition) {
		if(worldPosition) {
			// World spawns go through the main camera, so the burst starts where the object
			// appears on screen.
			screenPos = Camera.main.WorldToScreenPoint(SpawnPosWorld.position);
		}else {
			screenPos = SpawnPos.position;
		}

        if (whichone == 0)
        {
            for (int i = 0; i < CoinAmount; i++)
            {
                // Each coin starts up to 30 units from the spawn point in a random disc, so a
                // CoinAmount of 10 gives ten scattered coins flying over 2 seconds.
                Transform go = CoinPrefab.Spawn(screenPos + Random.insideUnitCircle * 30);
                // A pooled object can already carry an Actor from an earlier burst, so that Actor
                // is reused rather than added again.
                if (!go.gameObject.GetComponent<Actor>())
                {
                    Actor goActor = go.gameObject.AddComponent<Actor>();
                    goActor.DoPositionTween(go.position, Target.position, 2, 0, LeanTweenType.easeInOutExpo);
                    // With worldPositionStays false, the transform keeps its local values under
                    // the new parent.
                    go.transform.SetParent(ParentGO, false);
                    // Each coin is reset to opaque white, whatever colour it had before.
                    go.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                }
                else
                {
                    Actor goActor = go.gameObject.GetComponent<Actor>();
                    goActor.DoPositionTween(go.position, Target.position, 2, 0, LeanTweenType.easeInOutExpo);
                    go.transform.SetParent(ParentGO, false);
                    go.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                }

            }
        }
        else
        {
            for (int i = 0; i < BarAmount; i++)
            {
                Transform go = BarPrefab.Spawn(screenPos);
                if (!go.gameObject.GetComponent<Actor>())
                {
                    Actor goActor =  go.gameObject.AddComponent<Actor>();
                    // Bars take 1 second on an ease-in curve, starting from the spawn point
                    // plus an offset of up to 30.
                    goActor.DoPositionTween(screenPos + Random.insideUnitCircle * 30, Target2.position, 1, 0, LeanTweenType.easeInExpo);
                    go.transform.SetParent(ParentGO, false);
                }
                else
                {
                    Actor goActor = go.gameObject.GetComponent<Actor>();
                    goActor.DoPositionTween(screenPos + Random.insideUnitCircle * 30, Target2.position, 1, 0, LeanTweenType.easeInExpo);
                    go.transform.SetParent(ParentGO, false);
                }
            }
        }
	}
}
