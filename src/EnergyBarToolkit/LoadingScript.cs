/*
 * Every frame, advances the radial offset of the FilledRenderer3D on this object by animSpeed per
 * second.
 */
using UnityEngine;

namespace EnergyBarToolkit
{
	public class LoadingScript : MonoBehaviour
	{
      FilledRenderer3D filled;
      public float animSpeed = 1;

		void OnEnable()
		{
			filled = GetComponent<FilledRenderer3D>();
		}

		void Update()
		{
			filled.radialOffset += animSpeed * Time.deltaTime;
		}
	}
}
