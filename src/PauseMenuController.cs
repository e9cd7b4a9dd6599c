/*
 * Pause screen controller. Enabling it sets timeScale to 0 and, unless DataCentre.noAds is set,
 * asks StartAppADS for an offerwall. Resume, Home and Restart all set timeScale back to 1 first,
 * because the value carries over into a newly loaded scene. Restart reloads the scene whose build
 * index equals EnvID (1–3); any other EnvID loads nothing. Update refreshes the coin and score
 * labels, and Update still runs while timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class PauseMenuController : IMenuController
{

	public Text TotalCoinsText;
	public Text TotalScoreText;

	void OnEnable ()
	{
		Time.timeScale = 0;

		if (!DataCentre.noAds) {
			StartAppADS.Instance.ShowOfferwall ();
		}
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void OnDisable ()
	{
	}

	public void Pause ()
	{
	}

	public void Resume ()
	{
		Time.timeScale = 1f;
		// ResumeWait is scheduled 0.2 s later; Invoke counts scaled time, which is back to 1 here.
		Invoke ("ResumeWait", 0.2f);
	}

	public void Home ()
	{
		Time.timeScale = 1f;
		Singleton<MenuManager>.Instance.LoadScene ("MainMenu");
	}

	public void Restart ()
	{
		Time.timeScale = 1f;
		if (DataCentre.EnvID == 1) {
			Singleton<MenuManager>.Instance.LoadScene (1);
		} else if (DataCentre.EnvID == 2) {
			Singleton<MenuManager>.Instance.LoadScene (2);
		} else if (DataCentre.EnvID == 3) {
			Singleton<MenuManager>.Instance.LoadScene (3);
		}
	}

	public override void Update ()
	{
		TotalCoinsText.text = DataCentre.Coins.ToString ();
		TotalScoreText.text = DataCentre.SCORE.ToString ();
	}

	void ResumeWait ()
	{
	}
}
