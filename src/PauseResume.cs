/*
 * Pause toggle for a scene. The buttons only set isPause, and Update applies it every frame:
 * timeScale 0 or 1, plus the matching pause or main panel. Because timeScale is rewritten every
 * frame, other scripts cannot keep a different value while this component is active. It also mutes
 * the main camera's audio while the PlayerPrefs key Music is 1. mainMenu and restart clear isPause
 * and load a scene through Load.
 */
using UnityEngine;
using System.Collections;

public class PauseResume : MonoBehaviour
{

	public GameObject mainPanel;
	public GameObject pausePanel;
	public GameObject mainCamera;
	public bool isPause;

	void Start ()
	{
		isPause = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}

	void Update ()
	{
		if (PlayerPrefs.GetInt ("Music") == 1) {
			mainCamera.GetComponent<AudioSource> ().mute = true;
		} else {
			mainCamera.GetComponent<AudioSource> ().mute = false;
		}

		if (!isPause) {
			Time.timeScale = 1f;
			mainPanel.SetActive (true);
			pausePanel.SetActive (false);
		} else if (isPause) {
			Time.timeScale = 0f;
			pausePanel.SetActive (true);
			mainPanel.SetActive (false);
		}
	}

	public void pause ()
	{
		isPause = true;
	}

	public void resume ()
	{
		// Setting timeScale here, rather than waiting for Update, restores time at once in case a
		// scene load follows on the same frame.
		Time.timeScale = 1;
		isPause = false;
	}

	public void mainMenu ()
	{
		Time.timeScale = 1;
		isPause = false;
		StartCoroutine (Load ("Menu"));
	}

	public void restart ()
	{
		Time.timeScale = 1;
		isPause = false;
		// Reloads the current scene by name, so the round starts again from scratch.
		StartCoroutine (Load (Application.loadedLevelName));
	}

	/// <summary>
	/// Shows the Android activity indicator, yields a zero-second wait, then loads the named scene.
	/// </summary>
	IEnumerator Load (string levelName)
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator ();

		yield return new WaitForSeconds (0.0f);
		Application.LoadLevel (levelName);
	}
}
