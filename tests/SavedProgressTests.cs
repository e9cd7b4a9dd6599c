/*
 * Tests that DataCentre progress persists: a direct Save/Load round trip of number, float, bool,
 * string and array fields; a win that must still show after a second Launch; and stored data
 * holding only SCORE.
 */
using Xunit;

public class SavedProgressTests : GameTest
{
	[Fact]
	public void SaveThenLoadGivesBackTheSavedFields()
	{
		Launch();
		DataCentre.Coins = 4321;
		DataCentre.SCORE = 77;
		DataCentre.MUSIC = 0.5f;
		DataCentre.LIKEGAME = true;
		DataCentre.LastDateAd1 = "2026-12-01";
		DataCentre.UnlockDuckBird_Environment02[3] = true;
		DataCentre.UnlockWeapon[2] = 1;
		DataCentre.Save();

		// Every field gets a different value before Load, so the asserts pass only if Load
		// restores the saved values.
		DataCentre.Coins = 1;
		DataCentre.SCORE = 1;
		DataCentre.MUSIC = 1;
		DataCentre.LIKEGAME = false;
		DataCentre.LastDateAd1 = "";
		DataCentre.UnlockDuckBird_Environment02[3] = false;
		DataCentre.UnlockWeapon[2] = 0;
		DataCentre.Load();

		Assert.Equal(4321, DataCentre.Coins);
		Assert.Equal(77, DataCentre.SCORE);
		Assert.Equal(0.5f, DataCentre.MUSIC);
		Assert.True(DataCentre.LIKEGAME);
		Assert.Equal("2026-12-01", DataCentre.LastDateAd1);
		Assert.True(DataCentre.UnlockDuckBird_Environment02[3]);
		Assert.Equal(1, DataCentre.UnlockWeapon[2]);
	}

	[Fact]
	public void WonProgressSurvivesARestart()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		Win();

		// The second Launch acts as a restart; the asserts read state after it.
		Launch();

		Assert.Contains("MainMenuController.TotalCashText: 1130", Last);
		Assert.True(DataCentre.UnlockCrowBird_Environment01[1]);
	}

	[Fact]
	public void MissingKeysKeepTheInitialValues()
	{
		// Stored data has only SCORE, so every other field must keep its initial value.
		Saved("SCORE=5");
		Launch();

		Assert.Contains("MainMenuController.TotalCashText: 1000", Last);
		Assert.Contains("MainMenuController.TotalScoreText: 5", Last);
		Assert.Equal(new[] { true, false, false }, DataCentre.UnlockEnvironment);
	}
}
