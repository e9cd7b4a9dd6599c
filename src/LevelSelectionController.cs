/*
 * Runs the level-selection screen, reading all of its state from DataCentre's statics. When
 * enabled, it shows the panel for DataCentre.EnvID, picks the back-button variant, and sets the
 * matching scroll view's startCenterIndex from how many levels of the selected bird are unlocked.
 * While active, it copies coins and score into the labels every frame. LoadLevel stores the chosen
 * level, requests the scene for the current environment, may show an interstitial, and calls
 * DataCentre.Save. EnvID and the bird IDs must be set before the screen is enabled.
 */
using UnityEngine;
using EasyMobile;
using UnityEngine.UI;

public class LevelSelectionController : IMenuController
{
	public int currentUnlockedLevel;
	public int panelState;
	public GameObject Levels01,Levels02,Levels03;
	public int currentInt;
	/// <summary>
	/// Each array is indexed by bird ID minus one, so it needs at least seven entries to serve IDs
	/// up to 7; levelEnv01 serves environment 1, levelEnv02 environment 2 and levelEnv03
	/// environment 3.
	/// </summary>
	public EnhanceScrollViewHorizontal[] levelEnv01,levelEnv02,levelEnv03;

	public Text TotalCoinsText;
	public Text TotalScoreText;

	public GameObject backButtonEnabled,backButtonDisbaled; 
	/// <summary>
	/// currentInt is reset before counting because ManagingCurrentOpenedLevel only increments it;
	/// without the reset, a second enable would add to the previous count.
	/// </summary>
	private void OnEnable()
	{
		currentInt=0;
		ManagingCurrentOpenedLevel();
		// Only one panel is activated. OnDisable turns all three off, so a panel from an earlier
		// environment does not stay visible. An EnvID outside 1 to 3 shows none.
		if (DataCentre.EnvID==1) {
			Levels01.SetActive (true);
		} else if (DataCentre.EnvID==2) {
			Levels02.SetActive (true);
		} else if (DataCentre.EnvID==3) {
			Levels03.SetActive (true);
		}
		// The two back-button objects are switched as a pair so exactly one is active.
		if (DataCentre.backButtonDisable == true) {
			backButtonEnabled.SetActive (false);
			backButtonDisbaled.SetActive (true);
		}
		else
		{
			backButtonEnabled.SetActive (true);
			backButtonDisbaled.SetActive (false);
		}
		// Keeps the device screen from sleeping while this menu is enabled; nothing here restores
		// the earlier timeout.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	private void OnDisable()
	{
		currentInt=0;
		Levels01.SetActive (false);
		Levels02.SetActive (false);
		Levels03.SetActive (false);
	}
    /// <summary>
    /// Reads the statics every frame, so coin or score changes made elsewhere appear without an
    /// explicit refresh call.
    /// </summary>
    private void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        TotalScoreText.text = DataCentre.SCORE.ToString();
    }
    /// <summary>
    /// The level number is stored before the scene is requested. The interstitial appears only when
    /// the back button is disabled and noAds is false. The Save call at the end persists the new
    /// CurrentLevel.
    /// </summary>
    public void LoadLevel(int levelNumber)
	{
		DataCentre.CurrentLevel = levelNumber;
		if (DataCentre.EnvID == 1) {
			MenuManager.Instance.LoadScene ("ForestEnv01");
		} else if (DataCentre.EnvID == 2) {
			MenuManager.Instance.LoadScene ("ForestEnv02");
		} else if (DataCentre.EnvID == 3) {
			MenuManager.Instance.LoadScene ("ForestEnv03");
		}
		if (DataCentre.backButtonDisable == true && DataCentre.noAds == false ) {
			StartAppADS.Instance.ShowInterstitial ();
		}
		DataCentre.Save ();
	}

	/// <summary>
	/// Counts the true entries in the selected bird's unlock array for the current environment,
	/// then sets startCenterIndex to that count minus one on the scroll view at index birdID − 1.
	/// For example, entries 0 to 3 true give currentInt 4 and startCenterIndex 3. The count matches
	/// the highest unlocked index plus one only when unlocks run contiguously from 0. If every
	/// entry is false, the result is −1. Bird IDs outside 1 to 7 change nothing.
	/// </summary>
	void ManagingCurrentOpenedLevel()
	{
		if(DataCentre.EnvID==1)
		{
			if(DataCentre.BirdID_Env01==1)
			{
				for (int i = 0; i < DataCentre.UnlockCrowBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockCrowBird_Environment01[i]==true) {
						
						currentInt++;
					}

				}
				// Bird ID 1 maps to levelEnv01[0]; the same ID-minus-one mapping holds in every
				// branch below.
				levelEnv01[0].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env01==2)
			{
				for (int i = 0; i < DataCentre.UnlockDuckBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockDuckBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[1].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env01==3)
			{
				for (int i = 0; i < DataCentre.UnlockEagleBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockEagleBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[2].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env01==4)
			{
				for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockPigeonBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[3].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env01==5)
			{
				for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockSeagulBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[4].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env01==6)
			{
				for (int i = 0; i < DataCentre.UnlockOwlBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockOwlBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[5].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env01==7)
			{
				for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment01.Length; i++) 
				{
					if (DataCentre.UnlockSparrowBird_Environment01[i]==true) {

						currentInt++;
					}

				}
				levelEnv01[6].startCenterIndex=currentInt-1;
			}
		}
		else if(DataCentre.EnvID==2)
		{
			// Same counting as environment 1, using the Environment02 arrays and levelEnv02.
			if(DataCentre.BirdID_Env02==1)
			{
				for (int i = 0; i < DataCentre.UnlockCrowBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockCrowBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[0].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env02==2)
			{
				for (int i = 0; i < DataCentre.UnlockDuckBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockDuckBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[1].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env02==3)
			{
				for (int i = 0; i < DataCentre.UnlockEagleBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockEagleBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[2].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env02==4)
			{
				for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockPigeonBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[3].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env02==5)
			{
				for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockSeagulBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[4].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env02==6)
			{
				for (int i = 0; i < DataCentre.UnlockOwlBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockOwlBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[5].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env02==7)
			{
				for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment02.Length; i++) 
				{
					if (DataCentre.UnlockSparrowBird_Environment02[i]==true) {

						currentInt++;
					}

				}
				levelEnv02[6].startCenterIndex=currentInt-1;
			}
		}

		else if(DataCentre.EnvID==3)
		{
			// Same counting again, using the Environment03 arrays and levelEnv03.
			if(DataCentre.BirdID_Env03==1)
			{
				for (int i = 0; i < DataCentre.UnlockCrowBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockCrowBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[0].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env03==2)
			{
				for (int i = 0; i < DataCentre.UnlockDuckBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockDuckBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[1].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env03==3)
			{
				for (int i = 0; i < DataCentre.UnlockEagleBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockEagleBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[2].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env03==4)
			{
				for (int i = 0; i < DataCentre.UnlockPigeonBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockPigeonBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[3].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env03==5)
			{
				for (int i = 0; i < DataCentre.UnlockSeagulBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockSeagulBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[4].startCenterIndex=currentInt-1;
			}
			else if(DataCentre.BirdID_Env03==6)
			{
				for (int i = 0; i < DataCentre.UnlockOwlBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockOwlBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[5].startCenterIndex=currentInt-1;
			}	
			else if(DataCentre.BirdID_Env03==7)
			{
				for (int i = 0; i < DataCentre.UnlockSparrowBird_Environment03.Length; i++) 
				{
					if (DataCentre.UnlockSparrowBird_Environment03[i]==true) {

						currentInt++;
					}

				}
				levelEnv03[6].startCenterIndex=currentInt-1;
			}
		}
	}
}
