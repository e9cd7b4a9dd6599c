/*
 * Pauses rounds through the HUD's pause menu and through the Forest scene's pause panel. Each test
 * checks Time.timeScale, the round clock and the scenes each button loads.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
	[Fact]
	public void PauseMenuFreezesTimeAndResumesHomesOrRestarts()
	{
		Saved("Coins=640");
		Launch();
		Type(ToLevel(2, 1, 0));
		// With timeScale at 0, the 5 s wait leaves currentGameTime at 60. Opening the pause menu
		// shows the offerwall ad and the saved 640 coins.
		string shown = Type("HUDMenuController.Pause", "HUDMenuController.SwitchNextMenu PauseMenuController", "wait 5");

		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ad: offerwall", shown);
		Assert.Contains("PauseMenuController.TotalCoinsText: 640", Last);
		Assert.Equal(60, Find<GameMaster>().currentGameTime);

		// After resuming, one second takes the label to 00:59. Restart leaves timeScale at 1 and
		// reloads ForestEnv02.
		Type("PauseMenuController.Resume", "PauseMenuController.Back", "HUDMenuController.Resume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("HUDMenuController.TimeLabel: 00:59", Last);

		Type("HUDMenuController.SwitchNextMenu PauseMenuController", "PauseMenuController.Restart");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("scene: ForestEnv02", Last);
		Type("PauseMenuController.Home");
		Assert.Contains("scene: MainMenu", Last);
	}

	[Fact]
	public void NoAdsPauseShowsNoOfferwall()
	{
		Saved("noAds=True");
		Launch();
		Type(ToLevel(1, 1, 0));

		Assert.DoesNotContain("ad:", Type("HUDMenuController.SwitchNextMenu PauseMenuController"));
	}

	[Fact]
	public void PausePanelSwitchesPanelsAndTimeAndLoadsScenes()
	{
		// Music=1 starts the Forest scene with the camera muted.
		Settings("Music=1");
		Launch();
		Type("scene Forest");
		PauseResume panel = Find<PauseResume>();
		Assert.True(panel.mainCamera.GetComponent<AudioSource>().mute);

		Type("PauseResume.pause");
		Assert.True(panel.pausePanel.activeSelf);
		Assert.False(panel.mainPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Type("PauseResume.resume");
		Assert.True(panel.mainPanel.activeSelf);
		Assert.False(panel.pausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// Restart reloads Forest and destroys the old panel, so it tests false. mainMenu after a
		// pause loads Menu with timeScale back at 1.
		Type("PauseResume.restart");
		Assert.Contains("scene: Forest", Last);
		Assert.False(panel);
		Type("PauseResume.pause", "PauseResume.mainMenu");
		Assert.Contains("scene: Menu", Last);
		Assert.Equal(1, Time.timeScale);
	}
}
