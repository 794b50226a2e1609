/*
 * Every interval seconds, sets the bar on the spawner's current instance to a random value from 0
 * to 1, for as long as the object is alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EnergyBarToolkit
{
	public class RandomInstantiatedValueChanger : MonoBehaviour
	{
    public float interval = 2;

		void Start()
		{
			spawner = GetComponent<EnergyBarSpawnerUGUI>();
			StartCoroutine(Work());
		}

    EnergyBarSpawnerUGUI spawner;

    IEnumerator Work()
		{
			while (true)
			{
				var value = Random.Range(0f,1f);
				// The instance is looked up again on each pass, so a replaced instance is picked
				// up on the next tick.
				var energyBar = spawner.instance.GetComponent<EnergyBar>();
				energyBar.ValueF = value;
				yield return new WaitForSeconds(interval);
			}
		}
	}
}
