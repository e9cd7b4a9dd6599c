/*
 * Night level selection screen. Every frame it reads the selected animal from the PlayerPrefs key
 * "index" (0–3). For that animal it turns off the overlays Upper2 to Upper6 whose matching night
 * level flag is 1. The button handlers store a level number under "Level" and load the Forest
 * scene. Back returns to the environment selection scene. All scene loads go through the Load
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class NightLevelSelection : MonoBehaviour {

	public GameObject Upper2;
	public GameObject Upper3;
	public GameObject Upper4;
	public GameObject Upper5;
	public GameObject Upper6;
	public GameObject mainCamera;

	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update ()
	{
		// A missing "index" reads as 0, so animal 0's flags apply by default. A value outside 0–3
		// leaves the overlays as they were.
		if(PlayerPrefs.GetInt("index")==0)
		{
			// Flag Ln controls overlay Upper(n+1): L1 drives Upper2 and L5 drives Upper6. Only a
			// stored 1 hides the overlay; 0 or a missing key shows it.
			if(PlayerPrefs.GetInt("Animal0NightL1")==1)
			{
				Upper2.SetActive(false);
			}
			else
			{
				Upper2.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal0NightL2")==1)
			{
				Upper3.SetActive(false);
			}
			else
			{
				Upper3.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal0NightL3")==1)
			{
				Upper4.SetActive(false);
			}
			else
			{
				Upper4.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal0NightL4")==1)
			{
				Upper5.SetActive(false);
			}
			else
			{
				Upper5.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal0NightL5")==1)
			{
				Upper6.SetActive(false);
			}
			else
			{
				Upper6.SetActive(true);
			}
		}
		else if(PlayerPrefs.GetInt("index")==1)
			
		{
			// Same flag-to-overlay mapping, using animal 1's keys.
			if(PlayerPrefs.GetInt("Animal1NightL1")==1)
			{
				Upper2.SetActive(false);
			}
			else
			{
				Upper2.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal1NightL2")==1)
			{
				Upper3.SetActive(false);
			}
			else
			{
				Upper3.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal1NightL3")==1)
			{
				Upper4.SetActive(false);
			}
			else
			{
				Upper4.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal1NightL4")==1)
			{
				Upper5.SetActive(false);
			}
			else
			{
				Upper5.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal1NightL5")==1)
			{
				Upper6.SetActive(false);
			}
			else
			{
				Upper6.SetActive(true);
			}
		}
		else if(PlayerPrefs.GetInt("index")==2)
			
		{
			// Same mapping, using animal 2's keys.
			if(PlayerPrefs.GetInt("Animal2NightL1")==1)
			{
				Upper2.SetActive(false);
			}
			else
			{
				Upper2.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal2NightL2")==1)
			{
				Upper3.SetActive(false);
			}
			else
			{
				Upper3.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal2NightL3")==1)
			{
				Upper4.SetActive(false);
			}
			else
			{
				Upper4.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal2NightL4")==1)
			{
				Upper5.SetActive(false);
			}
			else
			{
				Upper5.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal2NightL5")==1)
			{
				Upper6.SetActive(false);
			}
			else
			{
				Upper6.SetActive(true);
			}
		}
		else if(PlayerPrefs.GetInt("index")==3)
			
		{
			// Same mapping, using animal 3's keys.
			if(PlayerPrefs.GetInt("Animal3NightL1")==1)
			{
				Upper2.SetActive(false);
			}
			else
			{
				Upper2.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal3NightL2")==1)
			{
				Upper3.SetActive(false);
			}
			else
			{
				Upper3.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal3NightL3")==1)
			{
				Upper4.SetActive(false);
			}
			else
			{
				Upper4.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal3NightL4")==1)
			{
				Upper5.SetActive(false);
			}
			else
			{
				Upper5.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Animal3NightL5")==1)
			{
				Upper6.SetActive(false);
			}
			else
			{
				Upper6.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Each NightN handler stores N + 6 under "Level" before loading Forest. For example, Night1
	/// stores 7 and Night6 stores 12. Only the number differs between the six handlers.
	/// </summary>
	public void Night1()
	{
		PlayerPrefs.SetInt("Level",7);
		StartCoroutine(Load("Forest"));
	}

	public void Night2()
	{
		PlayerPrefs.SetInt("Level",8);
		StartCoroutine(Load("Forest"));
	}

	public void Night3()
	{
		PlayerPrefs.SetInt("Level",9);
		StartCoroutine(Load("Forest"));
	}

	public void Night4()
	{
		PlayerPrefs.SetInt("Level",10);
		StartCoroutine(Load("Forest"));
	}
	
	public void Night5()
	{
		PlayerPrefs.SetInt("Level",11);
		StartCoroutine(Load("Forest"));
	}
	
	public void Night6()
	{
		PlayerPrefs.SetInt("Level",12);
		StartCoroutine(Load("Forest"));
	}


	public void Back()
	{
		// Returns to the environment selection scene through the same loading path as the level
		// buttons.
		StartCoroutine(Load("EnvoirnmentSelection"));
	}
	
	/// <summary>
	/// Starts the platform activity indicator, yields a zero-second wait so the load happens after
	/// this frame's button handling, then loads the scene by name.
	/// </summary>
	IEnumerator Load(string levelName)
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds (0.0f);
		Application.LoadLevel(levelName);
	}
}
