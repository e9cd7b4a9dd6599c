/*
 * Drives the main menu. The button handlers only write the Sound and Music keys to PlayerPrefs or
 * set isExit. Update reads those values every frame, shows the matching on or off button, mutes
 * the main camera's AudioSource, and swaps between the main and exit panels. A stored 1 under
 * either key means off, so pressing Sound or Music turns that output off.
 */
using UnityEngine;

public class FunctionScript : MonoBehaviour {


	public GameObject sound;
	public GameObject soundOff;
	public GameObject music;
	public GameObject musicOff;
	public GameObject mainCamera;
	public GameObject MainMenuPanel;
	public GameObject ExitMenuPanel;

	public bool isExit;

	void Start ()
	{
		Invoke("BannerFunc",2);
	}

	void Update ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run both sound and music
		// show as on.
		if (PlayerPrefs.GetInt ("Sound") == 1) {			
			sound.SetActive(false);
			soundOff.SetActive(true);
		} else {
			sound.SetActive(true);
			soundOff.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("Music") == 1) {
			mainCamera.GetComponent<AudioSource> ().mute = true;
			music.SetActive(false);
			musicOff.SetActive(true);
		} else {
			mainCamera.GetComponent<AudioSource> ().mute = false;
			music.SetActive(true);
			musicOff.SetActive(false);
		}


		if(!isExit)
		{
			MainMenuPanel.SetActive(true);
			ExitMenuPanel.SetActive(false);
		}
		else if(isExit)
		{
			MainMenuPanel.SetActive(false);
			ExitMenuPanel.SetActive(true);
		}
	}

	// button OnClick Functions
	public void Play ()
	{
	}

	public void Sound ()
	{
		PlayerPrefs.SetInt ("Sound", 1);
	}

	public void SoundOff ()
	{
		PlayerPrefs.SetInt ("Sound", 0);
	}

	public void Music ()
	{
		PlayerPrefs.SetInt ("Music", 1);
	}

	public void MusicOff ()
	{
		PlayerPrefs.SetInt ("Music", 0);
	}


	public void MoreGames ()
	{
		// Opens the developer's store page in the external browser or store app.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.birdgame");
	}

	public void Exit()
	{
		// Exit only sets the flag; the panels actually swap in the next Update.
		isExit=true;
	}

	public void ExitYes()
	{
		Application.Quit ();
	}

	public void ExitNo()
	{
		isExit=false;
	}

	void BannerFunc()
	{
	}

}
