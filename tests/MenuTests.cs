/*
 * Checks the main menu. Sound and music settings are normalised to True at start, switched by
 * their buttons and kept across restarts. The menu also covers Play, help and credits that close
 * on any key, sharing, and the exit prompt.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// In these tests this object is active exactly while Music On is True.
	/// </summary>
	static GameObject Music => GameObject.Find("MainMenu").GetComponent<GUIMainMenu1>().musicOff;

	[Fact]
	public void SoundAndMusicAreNormalisedAtStartAndSwitchedByTheirButtons()
	{
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.True(Music.activeSelf);

		Tap(5);
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.False(Music.activeSelf);
		// With sound on, the button click is the only sound.
		Assert.Equal(new[] { "btn_click" }, PlayerLoop.sounds);
		Tap(6);
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.True(Music.activeSelf);

		PlayerLoop.sounds.Clear();
		Tap(7);
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
		// With sound off the click is silent, and turning sound back on plays it.
		Assert.Empty(PlayerLoop.sounds);
		Tap(8);
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal(new[] { "btn_click" }, PlayerLoop.sounds);
	}

	[Fact]
	public void SavedSettingsOutliveARestartAndAnyOtherValueCountsAsOn()
	{
		PlayerPrefs.SetString("Sound Status", "False");
		PlayerPrefs.SetString("Music On", "False");
		PlayerPrefs.Save();
		Host.Start(prefs);
		Assert.False(Music.activeSelf);
		// With both off, the menu draws styles 6 and 8 on the right, the buttons that turn them
		// back on.
		Assert.True(Drew("button 6 (1766, 162, 115x108)") && Drew("button 8 (1766, 292, 115x108)"));

		PlayerPrefs.SetString("Sound Status", "off");
		PlayerPrefs.SetString("Music On", "off");
		// Loading scene 0 rewrites any value other than False to True.
		Load(0);
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
	}

	[Fact]
	public void PlayLoadsTheFirstLevel()
	{
		Tap(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void HelpAndAboutShowTheirScreensUntilAnyKey()
	{
		Tap(3);
		Assert.True(Drew("texture helpText"));
		Do("wait 1");
		Assert.True(Drew("texture helpText"));
		// The help screen hides the Play button until a key is pressed.
		Assert.False(Drew("button 1 (38, 162, 384x151)"));
		Key("space");
		Assert.False(Drew("texture helpText"));

		Tap(11);
		Assert.True(Drew("texture Credit"));
		Assert.False(Drew("button 1 (38, 162, 384x151)"));
		Key("return");
		Assert.False(Drew("texture Credit"));
		Assert.True(Drew("button 1 (38, 162, 384x151)"));
	}

	[Fact]
	public void ShareOpensItsAddress()
	{
		Tap(2);
		Assert.StartsWith("http://www.facebook.com/sharer.php?u=", PlayerLoop.openedURL);
	}

	[Fact]
	public void EscapeOpensTheExitPromptWhereNoReturnsAndYesQuits()
	{
		Key("escape");
		Assert.True(Drew("texture Exit"));
		// Style 10 is No and returns to the menu. Style 9 is Yes and quits.
		Tap(10);
		Assert.False(Drew("texture Exit"));
		Assert.True(Drew("button 1 (38, 162, 384x151)"));
		Assert.False(PlayerLoop.quit);

		Key("escape");
		Tap(9);
		Assert.True(PlayerLoop.quit);
	}
}
