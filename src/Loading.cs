/*
 * Component holding a single public isLoading flag and nothing else.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Mad;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Loading : MonoBehaviour {

	public bool isLoading;
}
