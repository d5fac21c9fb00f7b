// The host's part, as Unity's player on a phone: a 1920 x 1080 screen, the scenes, 60 frames a
// second, the player's input as typed commands, and the screen printed after each.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Start(string prefsFile)
	{
		Screen.width = 1920;
		Screen.height = 1080;
		PlayerPrefs.Load(prefsFile);
		PlayerLoop.sceneBuilder = Scenes.Build;
		PlayerLoop.sceneCount = Scenes.Count;
		PlayerLoop.LoadLevel(0);
		PlayerLoop.RunFrame();
	}

	/// <summary>tap X Y, key NAME, wait S, or move X Z: the joystick and the player's controller are Unity's own assets.</summary>
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "tap":
				PlayerLoop.Tap(Number(words[1]), Number(words[2]));
				PlayerLoop.RunFrame();
				break;
			case "key":
				PlayerLoop.PressKey(Enum.Parse<KeyCode>(words[1], true));
				PlayerLoop.RunFrame();
				break;
			case "wait":
				for (int frame = 0; frame < Number(words[1]) * 60 && !PlayerLoop.quit; frame++) PlayerLoop.RunFrame();
				break;
			case "move":
				GameObject player = GameObject.Find("Player");
				// The joystick's own input: nothing while the game hides it.
				if (player && GameObject.Find("joy_stick")) player.transform.position = new Vector3(Number(words[1]), 0, Number(words[2]));
				PlayerLoop.RunFrame();
				break;
			default:
				throw new FormatException("unknown command " + words[0]);
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>The loaded level, what OnGUI drew on the last frame, the sounds played and the URL opened since the last report, the animals and the music.</summary>
	public static string Report()
	{
		StringBuilder text = new StringBuilder("level " + Application.loadedLevel + "\n");
		foreach (string item in PlayerLoop.drawn) text.Append("  drew " + item + "\n");
		if (PlayerLoop.sounds.Count > 0) text.Append("  sounds: " + string.Join(", ", PlayerLoop.sounds) + "\n");
		if (PlayerLoop.openedURL != null) text.Append("  opened " + PlayerLoop.openedURL + "\n");
		PlayerLoop.sounds.Clear();
		PlayerLoop.openedURL = null;
		foreach (var (animal, bar) in Scenes.animals)
			text.Append(animal ? $"  {animal.name} at {animal.transform.position}, health bar {bar.localScale.x:0.00}\n" : $"  {animal.name} gone\n");
		text.Append(Scenes.music.activeSelf ? "  music on\n" : "  music off\n");
		if (PlayerLoop.quit) text.Append("quit\n");
		return text.ToString();
	}
}
