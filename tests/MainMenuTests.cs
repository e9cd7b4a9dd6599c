/*
 * Drives the main menu after a launch: the progress it shows, its ads, the environment and level
 * buttons, the exit pop up and the outside services. Requests to those services appear as printed
 * lines.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void ShowingTheMenuLoadsProgressAndCentresOnTheLastUnlockedEnvironment()
	{
		// The saved unlock of environment 1 makes the environment carousel start on index 1. Cash,
		// score and a banner ad are printed.
		Saved("Coins=2500", "SCORE=40", "UnlockEnvironment1=True");
		Launch();

		Assert.Contains("menus: MainMenuController\n", Last);
		Assert.Contains("MainMenuController.TotalCashText: 2500", Last);
		Assert.Contains("MainMenuController.TotalScoreText: 40", Last);
		Assert.Equal(1, Find<MainMenuController>().Environments.startCenterIndex);
		Assert.Contains("ad: banner", Last);
	}

	[Fact]
	public void NoAdsKeepsTheBannerAndThePlayAdAway()
	{
		Saved("noAds=True");
		Launch();

		Assert.DoesNotContain("ad:", Last + Type("MainMenuController.PlayButton"));
	}

	[Fact]
	public void EnvironmentAndLevelButtonsSetWhatTheGameLoads()
	{
		Launch();
		Type("MainMenuController.Environment03");
		Assert.Equal(3, DataCentre.EnvID);
		Assert.False(DataCentre.backButtonDisable);

		// The level button's number is one above the stored CurrentLevel: button 3 stores 2 and
		// loads MyGameScene.
		Type("MainMenuController.LoadLevel 3");
		Assert.Equal(2, DataCentre.CurrentLevel);
		Assert.Contains("scene: MyGameScene", Last);
	}

	[Fact]
	public void ExitPopUpAsksBeforeQuitting()
	{
		Launch();
		GameObject exit = Find<MainMenuController>().ExitPopUp;

		Type("MainMenuController.QuitGameButton");
		Assert.True(exit.activeSelf);
		// No only hides the pop up. "quit" is printed only when Yes follows QuitGameButton.
		Type("MainMenuController.NoButton");
		Assert.False(exit.activeSelf);
		Assert.DoesNotContain("quit", Last);
		Assert.Contains("quit", Type("MainMenuController.QuitGameButton", "MainMenuController.YesButton"));
	}

	[Fact]
	public void LinksAndServicesAreAskedForAndAdsStayWithoutPayment()
	{
		Launch();
		// Each store, leaderboard and achievements request is printed. RemoveAds and Restore go to
		// UnityIAP, which records them without a payment, so noAds stays false and Play still
		// shows the sequence 0 ad.
		string shown = Type("MainMenuController.RateUs", "MainMenuController.More", "MainMenuController.OpenDuckHunting",
			"MainMenuController.OpenBirdHunting", "MainMenuController.OpenDinoBowHunting", "MainMenuController.OpenDinoDesertHunting",
			"MainMenuController.ShowLeaderboard", "MainMenuController.ShowAhievements",
			"MainMenuController.RemoveAds", "MainMenuController.Restore", "MainMenuController.PlayButton");

		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.desert.sniper", shown);
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", shown);
		Assert.Contains("id=com.example.duck.sniper", shown);
		Assert.Contains("id=com.example.crow.sniper", shown);
		Assert.Contains("id=com.example.dino.bow", shown);
		Assert.Contains("id=com.example.dino.desert", shown);
		Assert.Contains("leaderboard shown", shown);
		Assert.Contains("achievements shown", shown);
		Assert.False(DataCentre.noAds);
		Assert.Contains("ad: sequence 0", Last);
	}
}
