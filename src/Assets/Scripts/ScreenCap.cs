/*
 * Pressing Return saves a numbered screenshot, keeping the counter in PlayerPrefs across runs.
 */
using UnityEngine;

public class ScreenCap : MonoBehaviour {
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // A supersize factor of 5 saves the image at five times screen resolution.
            Application.CaptureScreenshot("Screen" + PlayerPrefs.GetInt("Screen") + ".png", 5);
            PlayerPrefs.SetInt("Screen", (PlayerPrefs.GetInt("Screen") + 1));
        }
	}
}
