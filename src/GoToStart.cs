/*
 * Loads the "Game" scene as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToStart : MonoBehaviour {

    void Start()
    {
        SceneManager.LoadScene("Game");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
