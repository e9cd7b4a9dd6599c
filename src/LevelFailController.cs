/*
 * Runs the level-failed menu. When enabled, it posts the current score, shows ad sequence 1 unless
 * ads are off, and keeps the screen awake. Home and Restart leave the screen, and Update keeps the
 * coin and score labels current.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailController : IMenuController {


    public Text TotalCoinsText;
    public Text TotalScoreText;

	void OnEnable () {

        GPGManager.Instance.postScore(DataCentre.SCORE);
        //When Level is Failed Then ShowAdd
        if (!DataCentre.noAds)
        {
            AdManager.Instance.ShowSequence(1);
        }
        
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void OnDisable()
    {
    }

	void Start () {
	
	}
    /// <summary>
    /// Loads the main menu first, then starts ad sequence 2 unless ads are off.
    /// </summary>
    public void Home()
    {
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");
        if (!DataCentre.noAds)
        {
            AdManager.Instance.ShowSequence(2);
        }
    }

    /// <summary>
    /// EnvID 1, 2 or 3 reloads scene 1, 2 or 3; any other value does nothing.
    /// </summary>
    public void Restart()
    {
        if (DataCentre.EnvID == 1)
        {
            Singleton<MenuManager>.Instance.LoadScene(1);
        }
        else if (DataCentre.EnvID == 2)
        {
            Singleton<MenuManager>.Instance.LoadScene(2);
        }
        else if (DataCentre.EnvID == 3)
        {
            Singleton<MenuManager>.Instance.LoadScene(3);
        }
    }
	
    /// <summary>
    /// Rewrites both labels every frame.
    /// </summary>
    public override void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        TotalScoreText.text = DataCentre.SCORE.ToString();
    }
}
