/*
 * Runs one hunting round. SetUpRound loads the saved data, chooses the animal prefab for the
 * current environment, reads the animal count and time limit for DataCentre.CurrentLevel, and
 * spawns the animals. Each Update counts the live DamageManagerGeneral components as the animals
 * left and ticks the clock down to zero. It reports each outcome to HUDMenuController only once:
 * extra-time offer, failure or completion. Each outcome has its own flag, which switches from 1 to
 * 2. It also writes the clock and count labels and unlocks achievements at fixed hunted totals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class GameMaster : MonoBehaviour {

	public GameObject[] spawnPoints;

	/// <summary>
	/// Indexed by DataCentre.CurrentLevel, so that level must be below 10. Each value here is also
	/// the number of spawn points used.
	/// </summary>
	public int[] LevelAnimals ={ 4, 6, 5, 8, 6, 7, 6,10,7, 10 };
	public int currentAnimalIndex;
	public GameObject[] animals;
	public int totalAnimals;
	public int currentAnimals;

	/// <summary>
	/// Refilled every Update; its length is the number of animals still alive.
	/// </summary>
	public DamageManagerGeneral[] CurrentAnimals;


	public int index;
	public float totalGameTime;
	public float currentGameTime;
	/// <summary>
	/// Seconds allowed per level, using the same index as LevelAnimals. For example, level 3 gives
	/// 240 s, shown as 04:00.
	/// </summary>
	public int[] GameTimeArray ={ 60,60,60,240,
								120,120,120,300,
								150,180,360,180,180,180,240,420,240,480,600,600,660,660,660,720 };
	public int mints;
	public int sec;

	public HUDMenuController hudmenuController;
	public int watchVideoAb;
	public int levelcompleteAb;
	public int levelfailAb;
	public GameObject minimap;
	/// <summary>
	/// Blocks repeated achievement unlocks. It is set to 2 on an unlock and back to 1 by ResetAB
	/// one second later.
	/// </summary>
	private int ab=1;

	void Awake ()
	{
	}
	
	void SetUpRound ()
	{
		DataCentre.Load ();
		
		// Each environment branch maps a bird ID of 1–7 to prefab index 0–6. Any other ID leaves
		// currentAnimalIndex at its current value.
		if (DataCentre.EnvID == 1) {
			
			if (DataCentre.BirdID_Env01 == 1) {
				currentAnimalIndex = 0;
				
			} else if (DataCentre.BirdID_Env01 == 2) {
				currentAnimalIndex = 1;
				
			} else if (DataCentre.BirdID_Env01 == 3) {
				currentAnimalIndex = 2;
				
			} else if (DataCentre.BirdID_Env01 == 4) {
				currentAnimalIndex = 3;
				
			} else if (DataCentre.BirdID_Env01 == 5) {
				currentAnimalIndex = 4;
				
			} else if (DataCentre.BirdID_Env01 == 6) {
				currentAnimalIndex = 5;

			} else if (DataCentre.BirdID_Env01 == 7) {
				currentAnimalIndex = 6;
				
			}

			Debug.Log ("currrrrrr " + DataCentre.CurrentLevel);

			totalAnimals = LevelAnimals [DataCentre.CurrentLevel];
			totalGameTime = GameTimeArray [DataCentre.CurrentLevel];
			currentGameTime = totalGameTime;

			for (int i = 0; i < totalAnimals; i++) {
				// Animal i spawns at spawnPoints[i], so spawnPoints needs at least totalAnimals
				// entries.
				Instantiate (animals [currentAnimalIndex], spawnPoints [i].transform.position, spawnPoints [i].transform.rotation);
			}

		////////////ENV02 ///////
		} else if (DataCentre.EnvID == 2) {

			if (DataCentre.BirdID_Env02 == 1) {
				currentAnimalIndex = 0;

			} else if (DataCentre.BirdID_Env02 == 2) {
				currentAnimalIndex = 1;

			} else if (DataCentre.BirdID_Env02 == 3) {
				currentAnimalIndex = 2;

			} else if (DataCentre.BirdID_Env02 == 4) {
				currentAnimalIndex = 3;

			} else if (DataCentre.BirdID_Env02 == 5) {
				currentAnimalIndex = 4;

			} else if (DataCentre.BirdID_Env02 == 6) {
				currentAnimalIndex = 5;

			} else if (DataCentre.BirdID_Env02 == 7) {
				currentAnimalIndex = 6;

			}

			totalAnimals = LevelAnimals[DataCentre.CurrentLevel];
			totalGameTime = GameTimeArray[DataCentre.CurrentLevel];
			currentGameTime = totalGameTime;

			for (int i = 0; i < totalAnimals; i++) {
				Instantiate (animals[currentAnimalIndex], spawnPoints [i].transform.position, spawnPoints [i].transform.rotation);
			}

		////// ENV03 /// Night
		} else if (DataCentre.EnvID == 3) {

			if (DataCentre.BirdID_Env03 == 1) {
				currentAnimalIndex = 0;

			} else if (DataCentre.BirdID_Env03 == 2) {
				currentAnimalIndex = 1;

			} else if (DataCentre.BirdID_Env03 == 3) {
				currentAnimalIndex = 2;

			} else if (DataCentre.BirdID_Env03 == 4) {
				currentAnimalIndex = 3;

			} else if (DataCentre.BirdID_Env03 == 5) {
				currentAnimalIndex = 4;

			} else if (DataCentre.BirdID_Env03 == 6) {
				currentAnimalIndex = 5;

			} else if (DataCentre.BirdID_Env03 == 7) {
				currentAnimalIndex = 6;

			}

			totalAnimals = LevelAnimals[DataCentre.CurrentLevel];
			totalGameTime = GameTimeArray[DataCentre.CurrentLevel];
			currentGameTime = totalGameTime;

			for (int i = 0; i < totalAnimals; i++) {
				Instantiate (animals[currentAnimalIndex], spawnPoints [i].transform.position, spawnPoints [i].transform.rotation);
			}
		}

		// Searches the scene only when the inspector reference is empty. Start and Update repeat
		// this so a missing HUD can still be found later.
		if(!hudmenuController)
		{
			hudmenuController = FindObjectOfType <HUDMenuController>();
		}
	}

	void Start ()
	{
		SetUpRound ();

		// Restores normal time, because timeScale carries over from a scene that was paused at 0.
		Time.timeScale = 1;

		// Arms each outcome so it can fire once.
		watchVideoAb=1;
		levelcompleteAb=1;
		levelfailAb=1;

		if(!hudmenuController)
		{
			hudmenuController = FindObjectOfType <HUDMenuController>();
		}

	}

	void Update ()
	{
		if(!hudmenuController)
		{
			hudmenuController = FindObjectOfType <HUDMenuController>();
		}

		CurrentAnimals = FindObjectsOfType<DamageManagerGeneral>();
		currentAnimals = CurrentAnimals.Length;
		// The clock never goes below 0, so the checks below always see a value of 0 or more.
		currentGameTime = currentGameTime - Time.deltaTime;
		if(currentGameTime<0)
		{
			currentGameTime=0;
		}

		// Example: 125.7 s gives mints = 2 and sec = floor(125.7 - 120) = 5, which displays as
		// "02:05".
		mints = Mathf.FloorToInt(currentGameTime / 60F);
		sec = Mathf.FloorToInt(currentGameTime - mints * 60);

		// With animals left, the extra-time offer fires first, once the clock drops below 0.3 s.
		// After watchVideoAb becomes 2, the failure branch below can fire once the clock drops
		// below 0.1 s.
		if(currentAnimals>0 && currentGameTime<0.3f && watchVideoAb==1)
		{
			if(watchVideoAb==1)
			{
				watchVideoAb=2;
				minimap.SetActive(false);
				if(hudmenuController)
				{
					// Hiding the minimap before each outcome clears it from the result screens.
					hudmenuController.OnFreeTimeWatchVideo();
				}
			}
		}

		else if(currentAnimals>0 && currentGameTime<0.1f)
		{
			if(levelfailAb==1)
			{
				levelfailAb=2;
				minimap.SetActive(false);
				if(hudmenuController)
				{
					hudmenuController.OnLevelFailed ();
				}
			}
		}

		else if(currentAnimals==0 && currentGameTime>0)
		{
			if(levelcompleteAb==1)
			{
				levelcompleteAb=2;
				minimap.SetActive(false);
				if(hudmenuController)
				{
					hudmenuController.OnLevelComplete ();
				}
			}
		}

		if(hudmenuController)
		{
			hudmenuController.TimeLabel.text = string.Format("{0:00}:{1:00}", mints, sec);
			hudmenuController.BeastsLabel.text = currentAnimals + " / " + totalAnimals;
		}

		// Achievements unlock at exactly 10, 50, 100, 500, 1000, 10000 and 100000 hunted. While
		// the total stays at one of these values, the unlock call repeats about once a second
		// because ResetAB rearms ab.
		if(DataCentre.BirdHunted==10)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment01 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==50)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment02 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==100)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment03 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==500)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment04 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==1000)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment05 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==10000)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment06 ();
				Invoke("ResetAB",1);
			}
		}
		else if(DataCentre.BirdHunted==100000)
		{
			if(ab==1)
			{
				ab=2;
				GPGManager.Instance.UnlockAchievment07 ();
				Invoke("ResetAB",1);
			}
		}
	}

	void ResetAB()
	{
		ab=1;
	}

	/// <summary>
	/// Starts the Android activity indicator, yields a zero-second wait, then loads the scene by
	/// name.
	/// </summary>
	IEnumerator Load(string levelName)
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds (0.0f);
		Application.LoadLevel(levelName);
	}

	IEnumerator WaitForWatchVideoAbReset()
	{
		// Uses real time so the wait still finishes while timeScale is 0.
		yield return new WaitForSecondsRealtime (2);
		watchVideoAb=1;
	}

	void ManageEnv01() 
	{
		if (DataCentre.BirdID_Env01 == 1) {
			
		}

		else if (DataCentre.BirdID_Env02 == 2) {
		}
		else if (DataCentre.BirdID_Env02 == 3) {
		}
		else if (DataCentre.BirdID_Env02 == 4) {
		}
		else if (DataCentre.BirdID_Env02 == 5) {
		}
		else if (DataCentre.BirdID_Env02 == 6) {
		}
		else if (DataCentre.BirdID_Env02 == 7) {
			
		}
	}

}
