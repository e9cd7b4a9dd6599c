/*
 * Holds the game's progress, settings and shop state as static fields that any script can read or
 * change without a reference. It copies a chosen subset of these fields to and from
 * PreviewLabs.PlayerPrefs. Save writes each scalar under a key equal to its field name, expands
 * each array into one key per element through SaveArray, and calls Flush once at the end. Load
 * reads the same keys back through the matching getters and LoadArray, passing each field's
 * current value as the fallback, so a key that was never saved leaves its initializer in place.
 * Callers such as the level menu change the statics first and then call Save.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so values last across scene loads within one run, but a fresh start
/// begins from these initializers until Load runs.
/// </summary>
public class DataCentre : MonoBehaviour {

	/// <summary>
	/// Set by the level menu before it requests a scene, and saved as a scalar, so the last chosen
	/// level comes back after a restart.
	/// </summary>
	public static int CurrentLevel = 0;
	public static int SelectedWeaponMenu = 0;
	public static int headShots=0;
	public static int OneTimeTotalCoins = 1;
	public static int OneTimePopupCoins = 1;
	public static int MAX_LIVES = 5;
	public static bool LIKEGAME =false;
	public static bool RATEGAME = false;
	public static int LIKEGAMECOUNTER= 0;
	public static bool noAds=false;
	/// <summary>
	/// 1000 applies only when no "Coins" key is stored; Load replaces it otherwise.
	/// </summary>
	public static int Coins= 1000;
	public static int BirdHunted = 0;
	public static int totalGrenades = 0;
	public static int SCORE=0;
	public static int BestDistance=0;
	/// <summary>
	/// EnvID and the three BirdID_Env values start at 0 and are neither saved nor loaded here, so
	/// they must be set during the session before the level menu reads them; with EnvID 0 that menu
	/// activates no panel.
	/// </summary>
	public static int EnvID;
	public static int BirdID_Env01;
	public static int BirdID_Env02;
	public static int BirdID_Env03;
	/// <summary>
	/// Three seven-entry flag arrays with only index 0 set at start; each element is saved under
	/// its tag plus index, so element 0 of the first array uses the key "UnlockBirdEnvironment10".
	/// </summary>
	public static bool [] UnlockBirdEnvironment1 = new bool[7]{true,false,false,false,false,false,false};
	public static bool [] UnlockBirdEnvironment2 = new bool[7]{true,false,false,false,false,false,false};
	public static bool [] UnlockBirdEnvironment3 = new bool[7]{true,false,false,false,false,false,false};

	/// <summary>
	/// Twenty-one ten-entry flag arrays, seven names per environment, each starting with only entry
	/// 0 true; the level menu counts the true entries of the selected one to decide where its level
	/// scroller opens.
	/// </summary>
	public static bool [] UnlockCrowBird_Environment01 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockDuckBird_Environment01 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockEagleBird_Environment01 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockPigeonBird_Environment01 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSeagulBird_Environment01 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockOwlBird_Environment01 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSparrowBird_Environment01 = new bool [10]{true,false,false,false,false,false,false,false,false,false};

	public static bool [] UnlockCrowBird_Environment02 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockDuckBird_Environment02 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockEagleBird_Environment02 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockPigeonBird_Environment02 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSeagulBird_Environment02 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockOwlBird_Environment02 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSparrowBird_Environment02 = new bool [10]{true,false,false,false,false,false,false,false,false,false};

	public static bool [] UnlockCrowBird_Environment03 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockDuckBird_Environment03 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockEagleBird_Environment03 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockPigeonBird_Environment03 = new bool[10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSeagulBird_Environment03 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockOwlBird_Environment03 = new bool [10]{true,false,false,false,false,false,false,false,false,false};
	public static bool [] UnlockSparrowBird_Environment03 = new bool [10]{true,false,false,false,false,false,false,false,false,false};

	/// <summary>
	/// These ten-entry tables, like totalGameTime and totalLevelsZomies below, are not written by
	/// Save or read by Load, so edits here take effect on the next run for every player.
	/// </summary>
	public static int[] LevelCompleteCash = {100,120,120,250,150,200,220,300,200,250};
	public static int[] LevelCompleteBonus = {30,40,50,70,60,70,70,80,70,80};
	/// <summary>
	/// UnlockEnvironment is saved and loaded; UnlockBird is not, so each run starts it from this
	/// initializer.
	/// </summary>
	public static bool [] UnlockEnvironment = new bool[3]{true,false,false};
	public static bool [] UnlockBird = new bool [7]{true,false,false,false,false,false,false};
	public static int[] totalGameTime = {60,80,100,120,130,150,160,180,200,220};
	public static int[] totalLevelsZomies= {2,5,7,15,22,26,33,39,40,45};

	public static float MUSIC = 1.0f;
	public static float SOUND = 1.0f;
	public static bool AUTOFIRING = true;
	public static bool CutSceneShown=false;
	public static bool FirstTimeReward= true;

	public static string LastDateAd1 = string.Empty;
	public static bool backButtonDisable=false;

	/// <summary>
	/// Weapon unlock and equip state are kept as ints; arrays created with only a length start all
	/// zero, while the secondary arrays start with slot 0 set to 1.
	/// </summary>
	public static int[] UnlockPrimaryWeapon= new int[4];
	public static int[] UnlockedSecondaryWeapon= new int[2]{1,0};
	public static int[] UnlockedGrenadeWeapon= new int[2];
	/// <summary>
	/// Each price array has the same length as the unlock array of the same kind: four primary, two
	/// secondary, two grenade.
	/// </summary>
	public static int[] PrimaryWeaponPrice= new int[4]{2000,10000,25000, 50000};
	public static int[] SecondaryWeaponPrice = new int[2]{0,30000};
	public static int[] GrenadeWeaponPrice = new int[2]{5000,10000};
	/// <summary>
	/// Nineteen amounts rising by 100 from 200 to 2000.
	/// </summary>
	public static int[] DailyRewardArray = {200,300,400,500,600,700,800,900,1000,1100,1200,1300,1400,1500,1600,1700,1800,1900,2000};
	public static int[] UnlockWeapon = new int[5]{1,0,0,0,0};
	public static int PrimarySelectionState=0;
	public static int SecondarySelectionState= 0;
	public static int GrenadeSelectionState= 0;
	public static int[] PrimaryEquiped = new int[4];
	public static int[] SecondaryEquiped = new int[2]{1,0};
	public static bool isSMGPurchased = false;

	/// <summary>
	/// Four counters stored as plain ints under their own field names.
	/// </summary>
	public static int AdsIncrement2000 = 0;
	public static int AdsIncrement5000 = 0;
	public static int AdsIncrement15000 = 0;
	public static int AdsIncrement50000= 0;
		
	/// <summary>
	/// Writes every persisted value. totalGrenades, headShots, SelectedWeaponMenu, UnlockBird and
	/// UnlockedGrenadeWeapon are not among them. Calling Save before Load in a run would overwrite
	/// stored progress with the initial values.
	/// </summary>
	public static void Save()
	{
		PreviewLabs.PlayerPrefs.SetInt("Coins", Coins);
		PreviewLabs.PlayerPrefs.SetInt("SCORE", SCORE);
		PreviewLabs.PlayerPrefs.SetInt("BestDistance", BestDistance);
		PreviewLabs.PlayerPrefs.SetInt("BirdHunted", BirdHunted);
		PreviewLabs.PlayerPrefs.SetBool("noAds", noAds);
		PreviewLabs.PlayerPrefs.SetBool("isSMGPurchased", isSMGPurchased);
		PreviewLabs.PlayerPrefs.SetFloat("MUSIC", MUSIC);
		PreviewLabs.PlayerPrefs.SetFloat("SOUND", SOUND);
		PreviewLabs.PlayerPrefs.SetBool("AUTOFIRING", AUTOFIRING);
		PreviewLabs.PlayerPrefs.SetInt("OneTimePopupCoins", OneTimePopupCoins);
		PreviewLabs.PlayerPrefs.SetInt("OneTimeTotalCoins", OneTimeTotalCoins);
		PreviewLabs.PlayerPrefs.SetBool("CutSceneShown", CutSceneShown);
		PreviewLabs.PlayerPrefs.SetBool("FirstTimeReward", FirstTimeReward);
		PreviewLabs.PlayerPrefs.SetInt("CurrentLevel", CurrentLevel);
		PreviewLabs.PlayerPrefs.SetString("LastDateAd1", LastDateAd1);

		// Each call writes one key per element, so a seven-entry array produces seven keys ending
		// in 0 through 6.
		SaveArray(UnlockBirdEnvironment1,"UnlockBirdEnvironment1");
		SaveArray(UnlockBirdEnvironment2,"UnlockBirdEnvironment2");
		SaveArray(UnlockBirdEnvironment3,"UnlockBirdEnvironment3");
		SaveArray(UnlockCrowBird_Environment01,"UnlockCrowBird_Environment01");
		SaveArray(UnlockDuckBird_Environment01,"UnlockDuckBird_Environment01");
		SaveArray(UnlockEagleBird_Environment01,"UnlockEagleBird_Environment01");
		SaveArray(UnlockPigeonBird_Environment01,"UnlockPigeonBird_Environment01");
		SaveArray(UnlockSeagulBird_Environment01,"UnlockSeagulBird_Environment01");
		SaveArray(UnlockOwlBird_Environment01,"UnlockOwlBird_Environment01");
		SaveArray(UnlockSparrowBird_Environment01,"UnlockSparrowBird_Environment01");
		SaveArray(UnlockWeapon,"UnlockWeapon");
		SaveArray(UnlockCrowBird_Environment02,"UnlockCrowBird_Environment02");
		SaveArray(UnlockDuckBird_Environment02,"UnlockDuckBird_Environment02");
		SaveArray(UnlockEagleBird_Environment02,"UnlockEagleBird_Environment02");
		SaveArray(UnlockPigeonBird_Environment02,"UnlockPigeonBird_Environment02");
		SaveArray(UnlockSeagulBird_Environment02,"UnlockSeagulBird_Environment02");
		SaveArray(UnlockOwlBird_Environment02,"UnlockOwlBird_Environment02");
		SaveArray(UnlockSparrowBird_Environment02,"UnlockSparrowBird_Environment02");
		SaveArray(UnlockCrowBird_Environment03,"UnlockCrowBird_Environment03");
		SaveArray(UnlockDuckBird_Environment03,"UnlockDuckBird_Environment03");
		SaveArray(UnlockEagleBird_Environment03 ,"UnlockEagleBird_Environment03");
		SaveArray(UnlockPigeonBird_Environment03,"UnlockPigeonBird_Environment03");
		SaveArray(UnlockSeagulBird_Environment03,"UnlockSeagulBird_Environment03");
		SaveArray(UnlockOwlBird_Environment03 ,"UnlockOwlBird_Environment03");
		SaveArray(UnlockSparrowBird_Environment03,"UnlockSparrowBird_Environment03");
		SaveArray(UnlockEnvironment,"UnlockEnvironment");
		SaveArray(UnlockedSecondaryWeapon,"UnlockedSecondaryWeapon");
		SaveArray(UnlockPrimaryWeapon,"UnlockPrimaryWeapon");
		SaveArray(PrimaryEquiped,"PrimaryEquiped");
		SaveArray(SecondaryEquiped,"SecondaryEquiped");
		// These counters and the like/rate fields are written after the arrays but read before
		// them in Load; the order does not matter because every key is distinct.
		PreviewLabs.PlayerPrefs.SetInt("AdsIncrement2000", AdsIncrement2000);
		PreviewLabs.PlayerPrefs.SetInt("AdsIncrement5000", AdsIncrement5000);
		PreviewLabs.PlayerPrefs.SetInt("AdsIncrement15000", AdsIncrement15000);
		PreviewLabs.PlayerPrefs.SetInt("AdsIncrement50000", AdsIncrement50000);
		PreviewLabs.PlayerPrefs.SetInt("LIKEGAMECOUNTER", LIKEGAMECOUNTER);
		PreviewLabs.PlayerPrefs.SetBool("LIKEGAME", LIKEGAME);
		PreviewLabs.PlayerPrefs.SetBool("RATEGAME", RATEGAME);
		// Flush is the final call, made after every key above has been set.
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Mirrors Save key for key. Each field's current value is the default, so a missing key leaves
	/// the field unchanged. Run it before other code reads the statics, because until then they
	/// hold their initializers.
	/// </summary>
	public static void Load()
	{
		Coins= PreviewLabs.PlayerPrefs.GetInt("Coins",Coins);
		SCORE= PreviewLabs.PlayerPrefs.GetInt("SCORE",SCORE);
		BestDistance= PreviewLabs.PlayerPrefs.GetInt("BestDistance",BestDistance);
		BirdHunted=PreviewLabs.PlayerPrefs.GetInt("BirdHunted",BirdHunted);
		noAds = PreviewLabs.PlayerPrefs.GetBool("noAds",noAds);
		isSMGPurchased=PreviewLabs.PlayerPrefs.GetBool("isSMGPurchased",isSMGPurchased);
		MUSIC = PreviewLabs.PlayerPrefs.GetFloat("MUSIC",MUSIC);
		SOUND = PreviewLabs.PlayerPrefs.GetFloat("SOUND",SOUND);
		AUTOFIRING = PreviewLabs.PlayerPrefs.GetBool("AUTOFIRING",AUTOFIRING);
		OneTimePopupCoins=PreviewLabs.PlayerPrefs.GetInt("OneTimePopupCoins",OneTimePopupCoins);
		OneTimeTotalCoins=PreviewLabs.PlayerPrefs.GetInt("OneTimeTotalCoins",OneTimeTotalCoins);
		CutSceneShown = PreviewLabs.PlayerPrefs.GetBool("CutSceneShown",CutSceneShown);
		FirstTimeReward = PreviewLabs.PlayerPrefs.GetBool("FirstTimeReward",FirstTimeReward);
		CurrentLevel=PreviewLabs.PlayerPrefs.GetInt("CurrentLevel",CurrentLevel);
		// A missing LastDateAd1 key keeps the field's existing value.
		LastDateAd1= PreviewLabs.PlayerPrefs.GetString("LastDateAd1",LastDateAd1);
		AdsIncrement2000=PreviewLabs.PlayerPrefs.GetInt("AdsIncrement2000",AdsIncrement2000);
		AdsIncrement5000=PreviewLabs.PlayerPrefs.GetInt("AdsIncrement5000",AdsIncrement5000);
		AdsIncrement15000=PreviewLabs.PlayerPrefs.GetInt("AdsIncrement15000",AdsIncrement15000);
		AdsIncrement50000=PreviewLabs.PlayerPrefs.GetInt("AdsIncrement50000",AdsIncrement50000);
		LIKEGAME = PreviewLabs.PlayerPrefs.GetBool("LIKEGAME",LIKEGAME);
		RATEGAME = PreviewLabs.PlayerPrefs.GetBool("RATEGAME",RATEGAME);
		LIKEGAMECOUNTER=PreviewLabs.PlayerPrefs.GetInt("LIKEGAMECOUNTER",LIKEGAMECOUNTER);
		// LoadArray writes into the existing array objects in place, so any other code holding one
		// of these arrays sees the loaded values.
		LoadArray(UnlockBirdEnvironment1, "UnlockBirdEnvironment1");
		LoadArray(UnlockBirdEnvironment2,"UnlockBirdEnvironment2");
		LoadArray(UnlockBirdEnvironment3,"UnlockBirdEnvironment3");
		LoadArray(UnlockWeapon,"UnlockWeapon");
		LoadArray(UnlockCrowBird_Environment01,"UnlockCrowBird_Environment01");
		LoadArray(UnlockDuckBird_Environment01,"UnlockDuckBird_Environment01");
		LoadArray(UnlockEagleBird_Environment01,"UnlockEagleBird_Environment01");
		LoadArray(UnlockPigeonBird_Environment01,"UnlockPigeonBird_Environment01");
		LoadArray(UnlockSeagulBird_Environment01,"UnlockSeagulBird_Environment01");
		LoadArray(UnlockOwlBird_Environment01,"UnlockOwlBird_Environment01");
		LoadArray(UnlockSparrowBird_Environment01,"UnlockSparrowBird_Environment01");
		LoadArray(UnlockCrowBird_Environment02,"UnlockCrowBird_Environment02");
		LoadArray(UnlockDuckBird_Environment02,"UnlockDuckBird_Environment02");
		LoadArray(UnlockEagleBird_Environment02,"UnlockEagleBird_Environment02");
		LoadArray(UnlockPigeonBird_Environment02,"UnlockPigeonBird_Environment02");
		LoadArray(UnlockSeagulBird_Environment02,"UnlockSeagulBird_Environment02");
		LoadArray(UnlockOwlBird_Environment02,"UnlockOwlBird_Environment02");
		LoadArray(UnlockSparrowBird_Environment02,"UnlockSparrowBird_Environment02");
		LoadArray(UnlockCrowBird_Environment03,"UnlockCrowBird_Environment03");
		LoadArray(UnlockDuckBird_Environment03,"UnlockDuckBird_Environment03");
		LoadArray(UnlockEagleBird_Environment03 ,"UnlockEagleBird_Environment03");
		LoadArray(UnlockPigeonBird_Environment03,"UnlockPigeonBird_Environment03");
		LoadArray(UnlockSeagulBird_Environment03,"UnlockSeagulBird_Environment03");
		LoadArray(UnlockOwlBird_Environment03,"UnlockOwlBird_Environment03");
		LoadArray(UnlockSparrowBird_Environment03,"UnlockSparrowBird_Environment03");
		LoadArray(UnlockEnvironment,"UnlockEnvironment");
		LoadArray(UnlockedSecondaryWeapon,"UnlockedSecondaryWeapon");
		LoadArray(UnlockPrimaryWeapon,"UnlockPrimaryWeapon");
		LoadArray(PrimaryEquiped,"PrimaryEquiped");
		LoadArray(SecondaryEquiped,"SecondaryEquiped");

	}
	/// <summary>
	/// Stores each element under the tag followed by its decimal index; for example, tag
	/// "UnlockEnvironment" at index 2 becomes "UnlockEnvironment2". An empty array writes nothing.
	/// </summary>
	static void SaveArray(bool [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			PreviewLabs.PlayerPrefs.SetBool (tag + i, array[i]);
		}
	}

	/// <summary>
	/// Same tag-plus-index key scheme as the bool overload, using SetInt.
	/// </summary>
	static void SaveArray(int [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			PreviewLabs.PlayerPrefs.SetInt (tag + i, array[i]);
		}
	}

	/// <summary>
	/// Same key scheme, using SetFloat.
	/// </summary>
	static void SaveArray(float [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			PreviewLabs.PlayerPrefs.SetFloat (tag + i, array[i]);
		}
	}

	/// <summary>
	/// Same key scheme, using SetString.
	/// </summary>
	static void SaveArray(string [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			PreviewLabs.PlayerPrefs.SetString (tag + i, array[i]);
		}
	}

	/// <summary>
	/// Reads exactly array.Length keys named as SaveArray names them. An index with no stored key
	/// keeps its current element, and stored keys past the array's length are ignored, so the
	/// array's declared length decides how much is restored.
	/// </summary>
	static void LoadArray(bool [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			array[i] =PreviewLabs.PlayerPrefs.GetBool (tag + i,array[i]);
		}
	}

	/// <summary>
	/// Int counterpart of the bool loader; absent keys keep the current element.
	/// </summary>
	static void LoadArray(int [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			array[i] =PreviewLabs.PlayerPrefs.GetInt (tag + i,array[i]);
		}
	}

	/// <summary>
	/// Float counterpart with the same fallback rule.
	/// </summary>
	static void LoadArray(float [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			array[i] =PreviewLabs.PlayerPrefs.GetFloat (tag + i,array[i]);
		}
	}
	/// <summary>
	/// String counterpart with the same fallback rule.
	/// </summary>
	static void LoadArray(string [] array, string tag)
	{
		for (int i=0; i<array.Length; i++) 
		{
			array[i] = PreviewLabs.PlayerPrefs.GetString (tag + i,array[i]);
		}
	}
}
