/*
 * Moves a cursor object with the mouse, scaled by xSens and ySens, and reports its position to
 * VRInputModule. Trigger enter and exit forward pointer enter and exit for the touched object, and
 * a left click submits to the collider most recently entered.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Extensions/VR Cursor")]
	public class VRCursor : MonoBehaviour
	{
		public float xSens;
		public float ySens;
		private Collider currentCollider;


		void Update()
		{
			Vector3 newPos;
			newPos.x = Input.mousePosition.x * xSens;
			// Y is shifted down one unit after scaling; for example, mouse y 300 with ySens 0.01
			// gives 2.
			newPos.y = (Input.mousePosition.y * ySens) - 1;
			newPos.z = transform.position.z;
			transform.position = newPos;
			VRInputModule.cursorPosition = transform.position;

			// A click acts only while a collider recorded by OnTriggerEnter is still held.
			if(Input.GetMouseButtonDown(0) && currentCollider)
			{
				VRInputModule.PointerSubmit(currentCollider.gameObject);
			}
		}

		void OnTriggerEnter(Collider other)
		{
			VRInputModule.PointerEnter(other.gameObject);
			currentCollider = other;
		}

		void OnTriggerExit(Collider other)
		{
			VRInputModule.PointerExit(other.gameObject);
			currentCollider = null;
		}
	}
}
