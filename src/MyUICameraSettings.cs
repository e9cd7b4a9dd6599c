/*
 * Sets this canvas's render mode every frame. When build index 4 is loaded and a camera exists,
 * the canvas renders through that camera; in any other scene it uses overlay mode. cam is fetched
 * again from Camera.main whenever it is missing, for example after a scene change.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyUICameraSettings : MonoBehaviour {

	public Camera cam;
	public GameObject mainMenu;
	public int ab=1;

	void Start () {
		if(!cam)
		{
			cam = Camera.main;
		}
		// ab starts at 1, so Start turns on mainMenu the first time it runs.
		if(ab==1)
		{
			ab=2;
			mainMenu.SetActive(true);
		}
	}

	void Update ()
	{
		if(!cam)
		{
			cam = Camera.main;
		}

		if(Application.loadedLevel==4)
		{
			if(cam)
			{
				GetComponent<Canvas>().renderMode=RenderMode.ScreenSpaceCamera;
				GetComponent<Canvas>().worldCamera=cam;
			}
		}

		else
		{
			GetComponent<Canvas>().renderMode=RenderMode.ScreenSpaceOverlay;
		}
	}
}
