// The scene builder, part of the "Game" scene: the objects, panels and buttons of the effects and UI extensions that the Game scene holds,
// with their components and references. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
	static void BuildEffects(GameManager manager, Transform hud, Transform prefabs)
	{
		// The camera sits in the shaken rig, so that scripts that place the camera itself (ChristmasManager) still can.
		Transform rig = GameObject.Find("CameraComponents").transform;
		rig.GetComponent<CameraShake>().camTransform = rig;
		GameObject.FindWithTag("MainCamera").transform.SetParent(rig);
		GameObject explore = hud.Find("Explore").gameObject;
		explore.AddComponent<TouchEffect>();
		var touch = Make("TouchEffects", hud, typeof(TouchEffectManager)).GetComponent<TouchEffectManager>();
		touch.EffectPrefab = Make("TouchEffect", prefabs, typeof(Image), typeof(Animator)).transform;
		touch.frontcanvas = Make("FrontCanvas", null, typeof(Canvas)).transform;

		var coins = Make("CoinEffects", hud, typeof(GenerateCoin)).GetComponent<GenerateCoin>();
		coins.CoinPrefab = Make("FlyingCoin", prefabs, typeof(Image), typeof(Animator), typeof(DestroyMe)).transform;
		coins.BarPrefab = Make("FlyingBar", prefabs, typeof(Image), typeof(Animator)).transform;
		coins.ParentGO = Make("FlyingCurrency", hud).transform;
		coins.SpawnPos = Make("CoinSpawn", hud).transform;
		coins.Target = Make("CoinCounter", hud).transform;
		coins.Target.position = new Vector3(-400f, 900f, 0f);
		coins.Target2 = Make("BarCounter", hud).transform;
		coins.Target2.position = new Vector3(400f, 900f, 0f);
	}
}
