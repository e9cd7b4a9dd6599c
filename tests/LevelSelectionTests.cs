/*
 * Covers choosing a bird and a level. ToLevel is cut short with Take to stop before loading. The
 * tests then check the level carousel, the unlock arrays in DataCentre and the saved CurrentLevel.
 */
using System.Linq;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void ChosenBirdInEnvironment2IsSpawnedAndGetsItsNextLevel()
	{
		Launch();
		// Only Eagle clones are spawned for bird 3 in environment 2. Winning unlocks level index 1
		// in that bird's environment 2 array and in no other.
		Type(ToLevel(2, 3, 0));

		Assert.Equal(new[] { "Eagle(Clone)" }, UnityEngine.Object.FindObjectsOfType<FlyingBirdAI>().Select(b => b.gameObject.name).Distinct());
		Win();

		Assert.True(DataCentre.UnlockEagleBird_Environment02[1]);
		Assert.False(DataCentre.UnlockCrowBird_Environment02[1]);
		Assert.False(DataCentre.UnlockEagleBird_Environment01[1]);
	}

	[Fact]
	public void ShowingTheLevelsCentresTheBirdsCarouselOnItsLastUnlockedLevel()
	{
		// With duck levels 1 and 2 unlocked, that bird's carousel starts on index 2, its last
		// unlocked level, and only the first environment's level panel shows. Back hides that
		// panel again.
		Saved("Coins=700", "UnlockDuckBird_Environment011=True", "UnlockDuckBird_Environment012=True");
		Launch();
		Type(ToLevel(1, 2, 0).Take(4).ToArray());
		LevelSelectionController levels = Find<LevelSelectionController>();

		Assert.Equal(2, levels.levelEnv01[1].startCenterIndex);
		Assert.True(levels.Levels01.activeSelf);
		Assert.False(levels.Levels02.activeSelf || levels.Levels03.activeSelf);
		Assert.True(levels.backButtonEnabled.activeSelf);
		Assert.False(levels.backButtonDisbaled.activeSelf);
		Assert.Contains("LevelSelectionController.TotalCoinsText: 700", Last);

		Type("LevelSelectionController.Back");
		Assert.Contains("menus: BirdSelectionController\n", Last);
		Assert.False(levels.Levels01.activeSelf);
	}

	[Fact]
	public void LoadLevelLoadsTheEnvironmentsSceneAndSavesTheLevel()
	{
		Launch();
		// Take(5) stops right after LoadLevel 4. The environment 3 scene loads and 4 is saved as
		// CurrentLevel, with no interstitial on this load.
		string shown = Type(ToLevel(3, 1, 4).Take(5).ToArray());

		Assert.Contains("scene: ForestEnv03", Last);
		Assert.Equal("4", Stored("CurrentLevel"));
		Assert.DoesNotContain("ad: interstitial", shown);
	}

	[Fact]
	public void AfterNextTheBackButtonIsDisabledAndAnInterstitialShows()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		Win();
		// After Next from the complete screen and a round trip through bird selection, the back
		// button stays disabled. The carousel centres on level 1, just unlocked, and loading it
		// shows an interstitial.
		Type("LevelCompleteController.NextButton", "LevelSelectionController.SwitchNextMenu BirdSelectionController",
			"BirdSelectionController.SwitchNextMenu LevelSelectionController");

		Assert.True(Find<LevelSelectionController>().backButtonDisbaled.activeSelf);
		Assert.Equal(1, Find<LevelSelectionController>().levelEnv01[0].startCenterIndex);
		Assert.Contains("ad: interstitial", Type("LevelSelectionController.LoadLevel 1"));
	}
}
