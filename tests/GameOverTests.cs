/*
 * Checks the game-over screen. Die seeds the best score, loads a level, sets the score and zeroes
 * health, then waits 0.02 s so the game can react. Time stops, the controls hide, a beaten best
 * score is saved, Retry reloads and Menu goes to scene 0.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
	static void Die(int level, int bestScore, int score)
	{
		PlayerPrefs.SetInt("BestScore", bestScore);
		Load(level);
		playerHealth.Score = score;
		playerHealth.PlayerDie = 0;
		Do("wait 0.02");
	}

	[Fact]
	public void AtZeroHealthTimeStopsAndABeatenBestScoreIsSavedForTheNextStart()
	{
		Die(1, 20, 30);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("texture GameOver"));
		Assert.False(Drew("label Score: 30"));
		Assert.False(Hud.attack_btn.activeSelf || Hud.joy_stick.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("gameover_ads"));

		Tap(3);
		// Restarting the host on the same prefs file shows the best score was saved.
		Host.Start(prefs);
		Load(1);
		Assert.True(Drew("label BestScore : 30"));
	}

	[Fact]
	public void ALowerScoreLeavesTheBestScore()
	{
		Die(1, 50, 30);
		Assert.Equal(50, PlayerPrefs.GetInt("BestScore"));
	}

	[Fact]
	public void RetryMovesTheSkyOnAStepAndReloadsTheLevel()
	{
		PlayerPrefs.SetInt("Change_sky", 4);
		Load(3);
		// Change_sky starts at 4, so the first retry gives 5 and the second wraps to 0.
		for (int expected = 5, times = 0; times < 2; times++, expected = 0)
		{
			GameObject player = GameObject.Find("Player");
			playerHealth.PlayerDie = 0;
			Do("wait 0.02");
			Tap(3);
			Assert.Equal(expected, PlayerPrefs.GetInt("Change_sky"));
			Assert.Equal(3, Application.loadedLevel);
			// The old player is destroyed by the reload, and health is back at 1200.
			Assert.False(player);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(1200, playerHealth.PlayerDie);
		}
	}

	[Fact]
	public void MenuLeavesTheGameOverForSceneZero()
	{
		Die(2, 0, 0);
		Tap(4);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}
}
