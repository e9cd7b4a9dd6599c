/*
 * Loads the MainMenu scene as soon as it starts and keeps the screen from sleeping. LoadMainMenu
 * does the same load after 1.2 real seconds when run as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class LoadingMainMEnu : MonoBehaviour
{
	void Start ()
	{
		Application.LoadLevel("MainMenu");
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	IEnumerator LoadMainMenu()
	{
		yield return new WaitForSecondsRealtime(1.2f);
		Application.LoadLevel("MainMenu");
	}
}
