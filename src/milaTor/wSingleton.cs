/*
 * One shared component of type T: Instance returns the one in the scene, or makes one on a new
 * object of the type's name when there is none. HasInstance tells whether one is known, without
 * making one.
 */
using UnityEngine;

namespace milaTor.Widget
{
	public class wSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static bool HasInstance
		{
			get { return instance != null; }
		}

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Object.FindObjectOfType<T>();
				}
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return instance;
			}
		}
	}
}
