/*
 * Checks level completion by killing each animal in turn. The complete screen shows only after the
 * last one. It saves LevelsCompleted, sets level_ads once and hides the controls. Next, Retry and
 * Menu then load scenes.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : Play
{
	[Theory]
	[InlineData(1, new[] { "Cow" })]
	[InlineData(2, new[] { "Goat", "Sheep" })]
	[InlineData(3, new[] { "Fox", "Zebra", "Lion" })]
	[InlineData(4, new[] { "Bear", "Hippo", "Rhino", "Stag", "Wolf" })]
	public void OnlyOnceAllTheAnimalsAreGoneTheLevelIsCompleteAndNextLoadsTheNextLevel(int level, string[] animals)
	{
		Load(level);
		foreach (string animal in animals)
		{
			Assert.False(Drew("texture level_Complete"));
			Kill(animal);
		}
		Assert.True(Drew("texture level_Complete"));
		// Completing level n saves n − 1.
		Assert.Equal(level - 1, PlayerPrefs.GetInt("LevelsCompleted"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_ads"));
		Assert.False(Hud.attack_btn.activeSelf || Hud.joy_stick.activeSelf);
		// level_ads stays 0 after clearing, so it is set once and not every frame.
		PlayerPrefs.SetInt("level_ads", 0);
		Do("wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("level_ads"));

		// Style 5 is Next. It loads level + 1 without setting level_ads again.
		Tap(5);
		Assert.Equal(level + 1, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("level_ads"));
	}

	[Fact]
	public void RetryReloadsTheLevelAndMenuLoadsSceneZero()
	{
		Load(5);
		Kill("Elephant");
		Tap(3);
		Assert.Equal(5, Application.loadedLevel);
		// Retry brings the elephant back and clears the complete screen.
		Assert.True(Animal("Elephant"));
		Assert.False(Drew("texture level_Complete"));

		Kill("Elephant");
		Tap(4);
		Assert.Equal(0, Application.loadedLevel);
	}
}
