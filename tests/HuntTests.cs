/*
 * Plays hunting rounds through the shell. Each test launches a fresh install and walks the menus
 * with ToLevel into a level. It then drives the round by landing prey with "hit Desert" and moving
 * the clock on with "wait". Assertions read the HUD lines printed in Last and inspect live objects
 * found through FindObjectOfType. A destroyed bird tests false through Object's bool conversion.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : GameTest
{
	[Fact]
	public void RoundSpawnsTheLevelsBirdsAndCountsDown()
	{
		Launch();
		// ToLevel(1, 1, 0) enters environment 1 with bird 1 on level 0 and ends on the HUD, where
		// four crow clones are live and the clock reads one minute.
		Type(ToLevel(1, 1, 0));

		Assert.Contains("HUDMenuController.TimeLabel: 01:00", Last);
		Assert.Contains("HUDMenuController.BeastsLabel: 4 / 4", Last);
		Assert.Equal(4, Object.FindObjectsOfType<FlyingBirdAI>().Count(b => b.gameObject.name == "Crow(Clone)"));
		Assert.True(Find<GameMaster>().minimap.activeSelf);

		// One hit drops the prey count from 4 to 3. Sixty seconds less 5.5 leaves 54.5, which the
		// label prints as 00:54.
		Type("hit Desert", "wait 5.5");
		Assert.Contains("HUDMenuController.TimeLabel: 00:54", Last);
		Assert.Contains("HUDMenuController.BeastsLabel: 3 / 4", Last);
	}

	[Fact]
	public void AllPreyGoneOpensLevelCompleteTwoSecondsLater()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		// The fourth hit leaves no prey. After 1.5 s the HUD is still the printed menu, but the
		// minimap is already hidden.
		Type("hit Desert", "hit Desert", "hit Desert", "hit Desert", "wait 1.5");
		Assert.Contains("menus: HUDMenuController\n", Last);
		Assert.False(Find<GameMaster>().minimap.activeSelf);

		// One more second, 2.5 s after the last hit, brings up the level complete screen.
		Type("wait 1");
		Assert.Contains("menus: LevelCompleteController\n", Last);
		Assert.Contains("LevelCompleteController.TotalCoinsText: 1130", Last);
	}

	[Fact]
	public void TimeOutOffersTheFreeTimeVideoThenFailsTheLevel()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		// At 59.8 s the round has already switched to the loading menu and offered the video, but
		// the level fail is only logged once the extra 0.6 s carries it past the minute.
		string shown = Type("wait 59.8");

		Assert.Contains("menus: LoadingScript\n", Last);
		Assert.Contains("log: watch video", shown);
		Assert.DoesNotContain("log: level fail", shown);

		Assert.Contains("log: level fail", Type("wait 0.6"));
		Assert.Contains("LevelFailController", Last);
	}

	[Fact]
	public void HuntedMilestonesUnlockTheirAchievement()
	{
		// Saved progress of 50 hunted birds is enough for achievement 02 to be printed as the
		// level is entered.
		Saved("BirdHunted=50");
		Launch();

		Assert.Contains("achievement: 02", Type(ToLevel(1, 1, 0)));
	}

	[Fact]
	public void GunSwitchButtonShowsOnlyWhenWeapon1To4IsUnlocked()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		Assert.False(Find<HUDMenuController>().gunSwitchButton.activeSelf);

		// Saved appends to the file in the same folder, so this second Launch starts like a
		// reopened install with weapon 4 unlocked.
		Saved("UnlockWeapon4=1");
		Launch();
		Type(ToLevel(1, 1, 0));
		Assert.True(Find<HUDMenuController>().gunSwitchButton.activeSelf);
	}

	[Fact]
	public void PauseHidesTheMinimapAndResumeShowsIt()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		GameObject minimap = Find<GameMaster>().minimap;

		Type("HUDMenuController.Pause");
		Assert.False(minimap.activeSelf);
		Type("HUDMenuController.Resume");
		Assert.True(minimap.activeSelf);
	}

	[Fact]
	public void BirdFliesToItsTargetFallsWhenDeadAndDiesOnTheDesert()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		FlyingBirdAI bird = Find<FlyingBirdAI>();
		Assert.Contains(bird.targetObject.tag, new[] { "Random01", "Random02", "Random03" });
		float before = Vector3.Distance(bird.transform.position, bird.targetObject.transform.position);

		Type("wait 5");
		// After 5 s the bird is more than 5 units nearer its target and still plays its fly clip.
		Assert.True(Vector3.Distance(bird.transform.position, bird.targetObject.transform.position) < before - 5);
		Assert.True(bird.GetComponent<Animation>().IsPlaying("fly"));

		// Marking the bird dead stops its movement: a second later it is where it was and plays
		// the fall clip. Landing on the desert then destroys it, so it tests false.
		bird.isDead = 1;
		Vector3 where = bird.transform.position;
		Type("wait 1");
		Assert.True(bird.GetComponent<Animation>().IsPlaying("deathGoToFall"));
		Assert.Equal(where, bird.transform.position);

		Type("hit Desert");
		Assert.False(bird);
	}

	[Fact]
	public void BirdFliesSlowerWhileTurning()
	{
		Launch();
		Type(ToLevel(1, 1, 0));
		FlyingBirdAI bird = Find<FlyingBirdAI>();
		Vector3 toTarget = bird.targetObject.transform.position - bird.transform.position;

		// Facing its target, the bird covers 2.8 units a second, which is 0.14 over 0.05 s. Turned
		// to face away, it covers less than half that in the same time.
		bird.transform.rotation = Quaternion.LookRotation(toTarget);
		Vector3 start = bird.transform.position;
		Type("wait 0.05");
		float facing = Vector3.Distance(start, bird.transform.position);

		bird.transform.rotation = Quaternion.LookRotation(Vector3.zero - toTarget);
		start = bird.transform.position;
		Type("wait 0.05");
		float turning = Vector3.Distance(start, bird.transform.position);

		Assert.Equal(0.05f * 2.8f, facing, 3);
		Assert.True(turning < facing / 2);
	}

	[Fact]
	public void AnimalWandersNearThePlayerTurningFastForThreeSeconds()
	{
		Launch();
		Type("scene Forest");
		AttackScript animal = Find<AttackScript>();
		Vector3 player = GameObject.FindGameObjectWithTag("Player").transform.position;

		// The wander target lies within 400 units of the player on x and z. For about three
		// seconds the animal moves at its turn speed; after 3.1 s it moves at walk speed and has
		// got nearer the target.
		Assert.InRange(animal.targetPosition.x - player.x, -400, 400);
		Assert.InRange(animal.targetPosition.z - player.z, -400, 400);
		Assert.Equal(animal.TurnSpeed, animal.AnimalSpeed);
		Assert.True(animal.GetComponent<Animation>().IsPlaying("walk"));

		float before = Vector3.Distance(animal.transform.position, animal.targetPosition);
		Type("wait 3.1");
		Assert.Equal(animal.WalkSpeed, animal.AnimalSpeed);
		Assert.True(Vector3.Distance(animal.transform.position, animal.targetPosition) < before);
	}
}
