/*
 * Shows a "like" prompt and, after a yes, a "rate" prompt, keeping its counter and flags in
 * DataCentre. Every time this object is enabled, LIKEGAMECOUNTER goes up. The like popup appears
 * on count 1 and on every multiple of 3 unless LIKEGAME is set. Every fifth enable clears both
 * flags and saves them, so the prompts can return.
 */
using UnityEngine;

public class LikeAndRateGameScript : MonoBehaviour {

	public GameObject likePopup;
	public GameObject ratePopup;
	// Use this for initialization
	void OnEnable ()
	{
		DataCentre.LIKEGAMECOUNTER++;

		if(!DataCentre.LIKEGAME)
		{
			// Example: count 15 is a multiple of both 3 and 5. The popup check runs before the
			// reset, so with LIKEGAME already true nothing shows at 15. The popup can show again
			// at 18.
			if(DataCentre.LIKEGAMECOUNTER == 1 || DataCentre.LIKEGAMECOUNTER % 3 == 0)
			{
				likePopup.SetActive(true);
			}
		}

		if(DataCentre.LIKEGAMECOUNTER % 5 == 0)
		{
			DataCentre.LIKEGAME = false;
			DataCentre.RATEGAME = false;
			DataCentre.Save();
			
		}
	}

	public void LikeYesButton()
	{
		DataCentre.LIKEGAME = true;
		DataCentre.Save();
		likePopup.SetActive(false);
		ratePopup.SetActive(true);
	}

	public void LikeNoButton()
	{
		likePopup.SetActive(false);
	}

	public void RateYesButton()
	{
		DataCentre.RATEGAME = true ;
		DataCentre.Save();
		ratePopup.SetActive(false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.birdgame");
	}
	public void RateNoButton()
	{
		DataCentre.RATEGAME = false;
		DataCentre.LIKEGAME = false;
		ratePopup.SetActive(false);
		DataCentre.Save();
	}
}
