/*
 * Checks what ending a round does to progress, the end screens and their buttons. Win hits every
 * live prey and waits for the complete screen; losing means waiting out the minute. Results are
 * read from the printed screen lines, DataCentre's statics and Stored, which reads the saved
 * progress file.
 */
using UnityEngine.UI;
using Xunit;

public class LevelEndTests : GameTest
{
	[Fact]
	public void WinPaysCashAndBonusUnlocksTheNextLevelAndPostsTheScore()
	{
		// Level 3 pays 250 cash and a 70 bonus and shows a total of 1320, which is also saved as
		// Coins. The saved score of 90 is posted and the sequence 1 ad appears.
		Saved("SCORE=90");
		Launch();
		Type(ToLevel(1, 4, 3));
		string shown = Win();

		Assert.Contains("LevelCompleteController.levelcashText: 250", Last);
		Assert.Contains("LevelCompleteController.levelbonusText: 70", Last);
		Assert.Contains("LevelCompleteController.TotalCoinsText: 1320", Last);
		// Winning level 3 unlocks index 4 of the bird's array, saved under the array's name with
		// the index appended.
		Assert.True(DataCentre.UnlockPigeonBird_Environment01[4]);
		Assert.Equal("1320", Stored("Coins"));
		Assert.Equal("True", Stored("UnlockPigeonBird_Environment014"));
		Assert.False(Find<LevelCompleteController>().LastLEvelText.activeSelf);
		Assert.Contains("ad: sequence 1", shown);
		Assert.Contains("score: 90", shown);
	}

	[Fact]
	public void Level9UnlocksTheNextBirdAndNextGoesToBirdSelection()
	{
		Launch();
		// Level 9 is a bird's last level. Winning it sets index 6 of UnlockBirdEnvironment3, and
		// Next returns to bird selection in the MainMenu scene with the back button disabled.
		Type(ToLevel(3, 6, 9));
		Win();

		Assert.True(DataCentre.UnlockBirdEnvironment3[6]);
		Assert.Contains("LevelCompleteController.LastLEvelText: You have completed all levels of Bird Owl!", Last);
		Type("LevelCompleteController.NextButton");
		Assert.Contains("menus: BirdSelectionController\n", Last);
		Assert.Contains("scene: MainMenu", Last);
		Assert.True(DataCentre.backButtonDisable);
	}

	[Fact]
	public void Bird7Level9OpensTheNextEnvironmentAndNextGoesToTheMainMenu()
	{
		Launch();
		// For bird 7, level 9 instead opens environment index 1 and grants achievement 08, and
		// Next goes to the main menu.
		Type(ToLevel(1, 7, 9));
		string shown = Win();

		Assert.True(DataCentre.UnlockEnvironment[1]);
		Assert.Contains("achievement: 08", shown);
		Assert.Equal("You have completed all levels of Bird in First Desert! Now Start 2nd Desert Hunting!",
			Find<LevelCompleteController>().LastLEvelText.GetComponent<Text>().text);
		Type("LevelCompleteController.NextButton");
		Assert.Contains("menus: MainMenuController\n", Last);
	}

	[Fact]
	public void NextBelowLevel9ReturnsToLevelSelectionAndHomeOrRestartLoadTheirScenes()
	{
		Launch();
		Type(ToLevel(2, 1, 0));
		Win();

		// Restart reloads the environment's scene while the printed menu is still level complete.
		// Home shows the sequence 2 ad and loads MainMenu.
		Type("LevelCompleteController.Restart");
		Assert.Contains("scene: ForestEnv02", Last);
		Assert.Contains("menus: LevelCompleteController\n", Last);
		Assert.Contains("ad: sequence 2", Type("LevelCompleteController.Home"));
		Assert.Contains("scene: MainMenu", Last);
		Type("LevelCompleteController.NextButton");
		Assert.Contains("menus: LevelSelectionController\n", Last);
	}

	[Fact]
	public void NoAdsWinShowsNoAd()
	{
		// With noAds saved, no line starting with "ad:" is printed anywhere from the win through
		// Home.
		Saved("noAds=True");
		Launch();
		Type(ToLevel(1, 1, 0));

		Assert.DoesNotContain("ad:", Win() + Type("LevelCompleteController.Home"));
	}

	[Fact]
	public void FailedRoundPostsTheScoreAndOffersHomeOrRestart()
	{
		Saved("SCORE=12", "Coins=300");
		Launch();
		Type(ToLevel(3, 1, 0));
		// The full 60 s ends the round on the loading menu. Switching from there to the fail
		// screen posts the saved score and shows the sequence 1 ad.
		Type("wait 60");
		string shown = Type("LoadingScript.SwitchNextMenu LevelFailController");

		Assert.Contains("score: 12", shown);
		Assert.Contains("ad: sequence 1", shown);
		Assert.Contains("LevelFailController.TotalCoinsText: 300", Last);
		Assert.Contains("LevelFailController.TotalScoreText: 12", Last);
		Type("LevelFailController.Restart");
		Assert.Contains("scene: ForestEnv03", Last);
		Assert.Contains("ad: sequence 2", Type("LevelFailController.Home"));
		Assert.Contains("scene: MainMenu", Last);
	}
}
