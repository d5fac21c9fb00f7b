using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game started as the example host starts it, with saved settings of its own, played through the host's commands.</summary>
public abstract class Play
{
	protected readonly string prefs = Path.GetTempFileName();

	protected Play()
	{
		// What a new process would have.
		Time.timeScale = 1;
		PlayerLoop.quit = false;
		PlayerLoop.sounds.Clear();
		Host.Start(prefs);
	}

	protected static void Do(string command) => Host.Command(command);

	/// <summary>Whether the last frame drew the item; a texture's rect may be left out.</summary>
	protected static bool Drew(string item) => PlayerLoop.drawn.Any(drawn => drawn == item || drawn.StartsWith(item + " ("));

	/// <summary>Taps the middle of the button of that style that the last frame drew; one more frame shows the outcome.</summary>
	protected static void Tap(int style)
	{
		Match button = PlayerLoop.drawn.Select(item => Regex.Match(item, $@"^button {style} \((\d+), (\d+), (\d+)x(\d+)\)$")).FirstOrDefault(m => m.Success);
		Assert.True(button != null, $"no button {style} drawn: {string.Join("; ", PlayerLoop.drawn)}");
		int Part(int i) => int.Parse(button.Groups[i].Value);
		Do($"tap {Part(1) + Part(3) / 2} {Part(2) + Part(4) / 2}");
		PlayerLoop.RunFrame();
	}

	protected static void Key(string name)
	{
		Do("key " + name);
		PlayerLoop.RunFrame();
	}

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		PlayerLoop.RunFrame();
		PlayerLoop.RunFrame();
	}

	protected static GameObject Animal(string name) => Scenes.animals.First(a => a.animal.name == name).animal;

	protected static playerHealth Hud => GameObject.Find("Player").GetComponent<playerHealth>();

	/// <summary>The shared health of every animal of that kind.</summary>
	static System.Reflection.FieldInfo HealthOf(string name) =>
		typeof(playerHealth).Assembly.GetType("StaticEnemyAI" + (name == "Elephant" ? "elephant" : name)).GetField("enemyHealth");

	protected static void SetHealth(string name, int health) => HealthOf(name).SetValue(null, health);

	protected static int Health(string name) => (int)HealthOf(name).GetValue(null);

	/// <summary>Brings the player beside the animal, so that a lion is awake, and takes its health.</summary>
	protected static void Kill(string name)
	{
		Vector3 at = Animal(name).transform.position;
		Do($"move {at.x - 3} {at.z}");
		SetHealth(name, 0);
		Do("wait 1.7");
	}
}
