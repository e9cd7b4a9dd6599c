/*
 * Checks the menu scripts outside the hunting flow: start up through the loading scene, the like
 * and rate prompt, sound and music settings and night level overlays. It also checks the animated
 * menu scenery. The settings are kept by PlayerPrefs in playerprefs.txt, and scenes the menus do
 * not reach are loaded with "scene".
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartLoadsTheMainMenuThroughTheLoadingScene()
	{
		Launch();

		// Start passes through the loading scene, whose script is gone once MainMenu is shown, and
		// stops the screen from sleeping.
		Assert.StartsWith("scene: MainMenu\nmenus: MainMenuController\n", Last);
		Assert.Null(Find<LoadingMainMEnu>());
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void LikePromptShowsOnTheFirstAndEveryThirdShowUntilLikedAndFlagsClearEveryFifth()
	{
		Launch();
		LikeAndRateGameScript like = Find<LikeAndRateGameScript>();
		// Each show comes back from the level selection after a LoadLevel, which saves the count.
		string[] showAgain = { "MainMenuController.SwitchNextMenu LevelSelectionController", "LevelSelectionController.LoadLevel 0", "LevelSelectionController.Back" };
		// The launch is the first show, with the prompt up. After No, the second show hides it and
		// the third shows it again.
		Assert.True(like.likePopup.activeSelf);

		Type("LikeAndRateGameScript.LikeNoButton");
		Type(showAgain);
		Assert.False(like.likePopup.activeSelf);
		Type(showAgain);
		Assert.True(like.likePopup.activeSelf);

		// Yes leads to the rate pop up. Yes there prints the store page, sets both flags and hides
		// the pop up.
		Type("LikeAndRateGameScript.LikeYesButton");
		Assert.True(like.ratePopup.activeSelf);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.birdgame", Type("LikeAndRateGameScript.RateYesButton"));
		Assert.True(DataCentre.LIKEGAME && DataCentre.RATEGAME);
		Assert.False(like.ratePopup.activeSelf);

		// These are the fourth and fifth shows. The fifth clears both flags and saves them as
		// False, and the sixth shows the prompt again.
		Type(showAgain);
		Type(showAgain);
		Assert.False(DataCentre.LIKEGAME || DataCentre.RATEGAME);
		Assert.Equal("False", Stored("LIKEGAME"));
		Type(showAgain);
		Assert.True(like.likePopup.activeSelf);
	}

	[Fact]
	public void SettingsAreStoredAndShownByTheirIcons()
	{
		Launch();
		Type("scene Menu");
		FunctionScript menu = Find<FunctionScript>();
		Assert.True(menu.sound.activeSelf && menu.music.activeSelf);

		// Turning sound and music off swaps each icon for its off icon, mutes the camera's
		// AudioSource and writes Sound=1 to playerprefs.txt.
		Type("FunctionScript.Sound", "FunctionScript.Music");
		Assert.True(menu.soundOff.activeSelf && menu.musicOff.activeSelf);
		Assert.False(menu.sound.activeSelf || menu.music.activeSelf);
		Assert.True(menu.mainCamera.GetComponent<AudioSource>().mute);
		Assert.Contains("Sound=1", File.ReadAllLines("playerprefs.txt"));

		Type("FunctionScript.SoundOff", "FunctionScript.MusicOff");
		Assert.True(menu.sound.activeSelf && menu.music.activeSelf);
		Assert.False(menu.mainCamera.GetComponent<AudioSource>().mute);

		// Exit swaps the main panel for the exit panel, and ExitNo swaps it back.
		Type("FunctionScript.Exit");
		Assert.True(menu.ExitMenuPanel.activeSelf);
		Assert.False(menu.MainMenuPanel.activeSelf);
		Type("FunctionScript.ExitNo");
		Assert.True(menu.MainMenuPanel.activeSelf);
		string shown = Type("FunctionScript.MoreGames", "FunctionScript.Rate", "FunctionScript.ExitYes");
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", shown);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.birdgame", shown);
		Assert.Contains("quit", shown);
	}

	[Fact]
	public void NightOverlaysFollowSavedProgressAndButtonsLoadTheirScenes()
	{
		// These settings leave Upper3 hidden and Upper2, 4, 5 and 6 shown. Night3 loads Forest and
		// writes Level=9.
		Settings("index=1", "Animal1NightL2=1", "Animal0NightL1=1");
		Launch();
		Type("scene NightSelection");
		NightLevelSelection night = Find<NightLevelSelection>();

		Assert.False(night.Upper3.activeSelf);
		Assert.True(night.Upper2.activeSelf && night.Upper4.activeSelf && night.Upper5.activeSelf && night.Upper6.activeSelf);

		Type("NightLevelSelection.Night3");
		Assert.Contains("scene: Forest", Last);
		Assert.Contains("Level=9", File.ReadAllLines("playerprefs.txt"));
		Type("scene NightSelection", "NightLevelSelection.Back");
		Assert.Contains("scene: EnvoirnmentSelection", Last);
	}

	[Fact]
	public void MenuSceneryTurnsPlaysItsClipShowsItsIconsAndRendersThroughTheCamera()
	{
		Launch();
		Transform camera = Find<MenuCameraRotate>().transform;
		Animation fox = Find<MainMenuFox>().GetComponent<Animation>();
		Canvas canvas = Find<MyUICameraSettings>().GetComponent<Canvas>();

		Type("wait 10");
		Vector3 facing = camera.forward;
		// After 10 s the camera's heading, measured from +z towards +x, is 70 degrees.
		Assert.Equal(70, System.Math.Atan2(facing.x, facing.z) * 180 / System.Math.PI, 1);
		Assert.True(fox.IsPlaying("idle"));
		// Clearing the fox's clip checks that the idle clip is started again within 0.05 s.
		fox.playing = null;
		Type("wait 0.05");
		Assert.True(fox.IsPlaying("idle"));
		Assert.True(System.Array.TrueForAll(Find<MarketingScript>().marketingICONS, icon => icon.activeSelf));
		// In the menu the canvas renders through the main camera; once in a level it switches to
		// overlay.
		Assert.Equal(RenderMode.ScreenSpaceCamera, canvas.renderMode);
		Assert.Same(Camera.main, canvas.worldCamera);

		Type(ToLevel(1, 1, 0));
		Assert.Equal(RenderMode.ScreenSpaceOverlay, canvas.renderMode);
	}
}
