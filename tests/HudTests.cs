/*
 * Checks the level HUD. The health bar and the scores are drawn. Pause freezes time and hides the
 * controls, and its buttons resume, restart or leave for the menu. The level's music follows the
 * menu's setting.
 */
using UnityEngine;
using Xunit;

public class HudTests : Play
{
	[Fact]
	public void TheHudShowsTheHealthBarAndTheScores()
	{
		PlayerPrefs.SetInt("BestScore", 70);
		Tap(1);
		Do("wait 0.1");
		Assert.True(Drew("texture clockFG") && Drew("texture clockBG"));
		Assert.True(Drew("label Score: 0") && Drew("label BestScore : 70"));
		playerHealth.Score = 40;
		Do("wait 0.02");
		Assert.True(Drew("label Score: 40"));
	}

	[Fact]
	public void PauseStopsTimeAndHidesTheControlsUntilResume()
	{
		Load(1);
		Tap(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("texture pause"));
		Assert.False(Hud.attack_btn.activeSelf || Hud.joy_stick.activeSelf);
		// While paused, a move leaves the player at the origin and 6 seconds leave the cow where
		// it was.
		Do("move 100 0");
		Assert.Equal(Vector3.zero, GameObject.Find("Player").transform.position);
		Vector3 cow = Animal("Cow").transform.position;
		Do("wait 6");
		Assert.Equal(cow, Animal("Cow").transform.position);

		Tap(2);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Drew("texture pause"));
		Assert.True(Hud.attack_btn.activeSelf && Hud.joy_stick.activeSelf);
	}

	[Fact]
	public void PauseRestartsTheLevelOrGoesToTheMenu()
	{
		Load(2);
		GameObject player = GameObject.Find("Player");
		Tap(1);
		Tap(3);
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(player);
		Assert.Equal(1, Time.timeScale);

		Tap(1);
		Tap(4);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheLevelsMusicFollowsTheMenusSetting()
	{
		// Music off on the menu, then Play.
		Tap(5);
		Tap(1);
		Assert.False(Hud.MusicOb.activeSelf);
		Assert.Contains("  music off\n", Host.Report());

		// Pause, Menu, music on, Play.
		Tap(1);
		Tap(4);
		Tap(6);
		Tap(1);
		Assert.True(Hud.MusicOb.activeSelf);
		Assert.Contains("  music on\n", Host.Report());
	}
}
