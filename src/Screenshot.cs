/*
 * Captures the current screen to a PNG in persistent storage and, outside the editor, hands it to
 * Android's share chooser with a fixed subject and the configured text. ButtonShare hides the
 * share button and starts the ShareScreenshot coroutine. That coroutine waits for the frame to
 * finish rendering, reads the pixels, saves the file, fires the share intent and then shows the
 * button again.
 */
using System;
using System.Collections;
using System.IO;
using SA.Foundation.Utility;
using UnityEngine;
using UnityEngine.UI;

public class Screenshot : MonoBehaviour {

    /// <summary>
    /// Stays true for the whole coroutine, so a second press cannot start another capture.
    /// </summary>
    private bool isProcessing;

    public Image buttonShare;

    public string textToShare;
    public string textToShareios;




    private GeneralSharing sharing;
    void Awake()
    {
        sharing = this.GetComponent<GeneralSharing>();
        
    }

    public void ButtonShare()
    {
        // Disabled so the button is missing from the captured frame; the running coroutine turns
        // it back on when it finishes.
        buttonShare.enabled = false;
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshot());
        }
    }

    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // wait for graphics to render
        yield return new WaitForEndOfFrame();


        //Create a Texture2D with the size of the rendered image on the screen.
        Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        //Read the pixels in the Rect starting at 0,0 and ending at the screen's width and height.
        screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenTexture.Apply();

        byte[] dataToSave = screenTexture.EncodeToPNG();
        Destroy(screenTexture);
        // Named by local time to the second, so two captures within one second write the same
        // file.
        string destination = System.IO.Path.Combine(Application.persistentDataPath, DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        File.WriteAllBytes(destination, dataToSave);

		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject> ("parse", "file://" + destination);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "MEGA MUSEUM");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare);
			// This replaces the earlier text/plain type, so the intent is sent as image/png.
			intentObject.Call<AndroidJavaObject>("setType", "image/png");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

			AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share via...");
			currentActivity.Call("startActivity", chooser);
		}

        isProcessing = false;
        buttonShare.enabled = true;
    }
}
