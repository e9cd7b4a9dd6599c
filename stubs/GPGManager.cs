// Stand-in for the Google Play Games sign-in service wrapper: it records the achievements unlocked,
// the scores posted and the screens asked for, and computes nothing.
using UnityEngine;

public class GPGManager
{
	public static GPGManager Instance = new GPGManager();

	public void UnlockAchievment01() { Engine.Record("achievement: 01"); }
	public void UnlockAchievment02() { Engine.Record("achievement: 02"); }
	public void UnlockAchievment03() { Engine.Record("achievement: 03"); }
	public void UnlockAchievment04() { Engine.Record("achievement: 04"); }
	public void UnlockAchievment05() { Engine.Record("achievement: 05"); }
	public void UnlockAchievment06() { Engine.Record("achievement: 06"); }
	public void UnlockAchievment07() { Engine.Record("achievement: 07"); }
	public void UnlockAchievment08() { Engine.Record("achievement: 08"); }
	public void UnlockAchievment09() { Engine.Record("achievement: 09"); }
	public void UnlockAchievment10() { Engine.Record("achievement: 10"); }

	public void postScore(int score)
	{
		Engine.Record("score: " + score);
	}

	public void ShowLeaderboard()
	{
		Engine.Record("leaderboard shown");
	}

	public void ShowAchievement()
	{
		Engine.Record("achievements shown");
	}
}
