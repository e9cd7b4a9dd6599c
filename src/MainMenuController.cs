/*
 * Runs the main menu screen. Each time the menu is enabled it resets the time scale, reloads saved
 * data from DataCentre, centres the environment scroller on the last unlocked environment, shows
 * the coin and score totals, and shows a banner ad unless ads are turned off. Button handlers
 * write level and environment choices into static DataCentre fields, load the game scene, toggle
 * the exit confirmation popup, and pass requests on to the leaderboard, purchase and store-page
 * services.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : IMenuController
{
    public EnhanceScrollViewHorizontal Environments;

    public Text TotalCashText;
    public Text TotalScoreText;
    public GameObject ExitPopUp;

    /// <summary>
    /// Number of unlocked environments, recounted from zero on every enable so repeated enables
    /// don't add up.
    /// </summary>
    public int currentInt;

    void OnEnable()
    {
        currentInt = 0;
        Time.timeScale = 1;
        // Must run before the unlock flags, coins and score below are read.
        DataCentre.Load();
        for (int i = 0; i < DataCentre.UnlockEnvironment.Length; ++i)
        {
            if (DataCentre.UnlockEnvironment[i]) currentInt++;
        }
        // Converts the count to a zero-based index; with flags [true, true, false] the count is 2,
        // so the scroller starts at index 1.
        Environments.startCenterIndex = currentInt - 1;
        TotalCashText.text = DataCentre.Coins.ToString();
        TotalScoreText.text = DataCentre.SCORE.ToString();
        setPreviousMenu(null);
        if (!DataCentre.noAds)
        {
            AdManager.Instance.ShowBanner();
        }
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void OnDisable()
    {

    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.desert.sniper");
    }

    public void NoAds()
    {
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void LoadLevel(int levelNumber)
    {
        // Buttons pass a one-based level number that is stored zero-based, so LoadLevel(3) sets
        // CurrentLevel to 2.
        DataCentre.CurrentLevel = levelNumber - 1;
        MenuManager.Instance.LoadScene("MyGameScene");
    }

    public void PlayButton()
    {
        if (!DataCentre.noAds)
        {
            AdManager.Instance.ShowSequence(0);
        }
    }

    /// <summary>
    /// Quitting takes two steps: this shows the popup, and its Yes or No button closes the app or
    /// hides the popup again.
    /// </summary>
    public void QuitGameButton()
    {
        ExitPopUp.SetActive(true);
    }

    public void YesButton()
    {
        Application.Quit();
    }

    public void NoButton()
    {
        ExitPopUp.SetActive(false);
    }

    public void Environment01()
    {
        // Each environment button stores its own ID, 1 to 3, and clears the back-button-disable
        // flag.
        DataCentre.EnvID = 1;
        DataCentre.backButtonDisable = false;
    }

    public void Environment02()
    {
        DataCentre.EnvID = 2;
        DataCentre.backButtonDisable = false;
    }

    public void Environment03()
    {
        DataCentre.EnvID = 3;
        DataCentre.backButtonDisable = false;
    }

    public void ShowLeaderboard()
    {
        GPGManager.Instance.ShowLeaderboard();
    }

    public void ShowAhievements()
    {
        GPGManager.Instance.ShowAchievement();
    }

    public void RemoveAds()
    {
        UnityIAP.Instance.RemoveAds();
    }

    public void Restore()
    {
        UnityIAP.Instance.RestorePurchases();
    }

    public void OpenDuckHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.duck.sniper");
    }

    public void OpenBirdHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crow.sniper");
    }

    public void OpenDinoBowHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dino.bow");
    }

    public void OpenDinoDesertHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dino.desert");
    }
}
