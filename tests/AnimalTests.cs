/*
 * Plays the levels through the shared Play harness to check how the animals behave. Predators hold
 * still until the player comes near, then chase, bite and die. Grazers walk three patrol points in
 * a loop. A blood flag clears itself, and the lion switches between patrolling and hunting by
 * distance. Each test loads a level, then mixes host commands such as move and wait with single
 * frames, and reads positions, the static health fields and the items the last frame drew.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AnimalTests : Play
{
	/// <summary>
	/// The first frame lets the death begin before the position is sampled. The animal must not
	/// move through 1.5 seconds and must be destroyed by 1.7; Assert.False passes on a destroyed
	/// object through Unity's bool conversion.
	/// </summary>
	static void StillThenGoneAfter1_6Seconds(string name)
	{
		PlayerLoop.RunFrame();
		Vector3 dying = Animal(name).transform.position;
		Do("wait 1.5");
		Assert.Equal(dying, Animal(name).transform.position);
		Do("wait 0.2");
		Assert.False(Animal(name));
	}

	/// <summary>
	/// Takes the width from the last frame's clockFG item, so "texture clockFG (227, 210, 291x-28)"
	/// gives 291. First throws if no such item was drawn.
	/// </summary>
	static int HealthBarWidth => int.Parse(PlayerLoop.drawn.Select(item => Regex.Match(item, @"^texture clockFG \(\d+, \d+, (\d+)x")).First(m => m.Success).Groups[1].Value);

	[Theory]
	[InlineData(3, "Lion")]
	[InlineData(4, "Bear")]
	[InlineData(4, "Hippo")]
	[InlineData(4, "Rhino")]
	[InlineData(4, "Stag")]
	[InlineData(4, "Wolf")]
	[InlineData(5, "Elephant")]
	public void PredatorsFreezeOutsideTheirDistanceChaseInsideItBiteAtAttackDistAndDie(int level, string name)
	{
		Load(level);
		Transform animal = Animal(name).transform;
		Vector3 start = animal.position;
		// The lion patrols out there instead: its activation switch's test.
		if (name != "Lion")
		{
			// The first MonoBehaviour is taken as the AI, and its public model field is read by
			// reflection, so turning on the spot also fails the test.
			MonoBehaviour ai = animal.GetComponent<MonoBehaviour>();
			Transform model = (Transform)ai.GetType().GetField("model").GetValue(ai);
			Quaternion facing = model.rotation;
			Do("wait 1");
			Assert.Equal(start, animal.position);
			Assert.Equal(facing, model.rotation);
		}

		// Puts the player 25 units toward negative x of the start, inside the chase distance.
		// Within a second the animal must have moved more than 2 units toward the player.
		Do($"move {start.x - 25} {start.z}");
		Do("wait 1");
		Assert.True(animal.position.x < start.x - 2, $"{name} at {animal.position}");
		Do("wait 5");
		Vector3 player = GameObject.Find("Player").transform.position;
		// After 5 more seconds it must stand 4 to 5 units from the player, at its bite distance.
		Assert.InRange(Vector3.Distance(animal.position, player), 4, 5);
		// PlayerDie holds the player's health. One bite within half a second takes 30 and shrinks
		// the bar drawn from it.
		int health = playerHealth.PlayerDie, bar = HealthBarWidth;
		Do("wait 0.5");
		Assert.Equal(health - 30, playerHealth.PlayerDie);
		Assert.True(HealthBarWidth < bar);
		Assert.True(Drew("texture Blood"));

		// Killed while it chases the player again.
		Do($"move {player.x - 20} {player.z}");
		Do("wait 0.2");
		// Zeroing the kind's static health kills the animal mid-chase, and one frame later the
		// death animation plays.
		SetHealth(name, 0);
		PlayerLoop.RunFrame();
		Assert.True(animal.GetComponent<Animation>().IsPlaying("death"));
		StillThenGoneAfter1_6Seconds(name);
	}

	[Theory]
	[InlineData(1, "Cow")]
	[InlineData(2, "Goat")]
	[InlineData(2, "Sheep")]
	[InlineData(3, "Fox")]
	[InlineData(3, "Zebra")]
	public void GrazingAnimalsWalkTheirPatrolPointsInALoopWaiting2To5SecondsAtEachHeardWithSoundOn(int level, string name)
	{
		Load(level);
		Transform animal = Animal(name).transform;
		// The start, 20 units along z and 20 along x. Each stop is matched to the nearest of
		// these.
		Vector3[] points = { animal.position, animal.position + new Vector3(0, 0, 20), animal.position + new Vector3(20, 0, 0) };
		// Reaching its first point, where it stands, with sound on; the next ones with sound off.
		AudioSource sound = animal.GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		// Switching the saved sound setting off mid-walk must silence the idle sound by the end.
		PlayerPrefs.SetString("Sound Status", "False");
		List<int> stops = new List<int>();
		Vector3 last = animal.position;
		// still counts frames without movement. It starts at 2 for the two frames Load already ran
		// at the start point. The cap of 3600 frames is one minute at 60 frames a second.
		for (int frame = 0, still = 2; stops.Count < 4 && frame < 60 * 60; frame++)
		{
			PlayerLoop.RunFrame();
			if (animal.position.Equals(last))
			{
				still++;
				continue;
			}
			if (still > 1)
			{
				// A 2 to 5 second wait at 60 frames a second is 120 to 300 frames, widened to
				// 118..301 for edge frames. A single frame without movement is not a stop.
				Assert.InRange(still, 2 * 60 - 2, 5 * 60 + 1);
				stops.Add(Enumerable.Range(0, 3).OrderBy(i => Vector3.Distance(points[i], last)).First());
			}
			still = 0;
			last = animal.position;
		}
		// Start, z point, x point and back to start prove the loop.
		Assert.Equal(new[] { 0, 1, 2, 0 }, stops);
		Assert.False(sound.isPlaying);

		SetHealth(name, 0);
		StillThenGoneAfter1_6Seconds(name);
	}
}

public class BloodTests : Play
{
	[Fact]
	public void TheBloodOverlayIsDrawnWhileAFlagIsUpAndCleared0_3SecondsLater()
	{
		Load(1);
		// Raised directly, the flag still draws the overlay at 0.25 s and is cleared by 0.35 s.
		StaticEnemyAIWolf.isDrawBloodTexture = true;
		Do("wait 0.25");
		Assert.True(Drew("texture Blood"));
		Do("wait 0.1");
		Assert.False(Drew("texture Blood"));
		Assert.False(StaticEnemyAIWolf.isDrawBloodTexture);
	}
}

public class LionActivationTests : Play
{
	[Fact]
	public void InsideItsDistanceTheLionHuntsAndOutsideItPatrols()
	{
		Load(3);
		GameObject lion = Animal("Lion");
		EnemyScriptActiveDeactive activation = lion.GetComponent<EnemyScriptActiveDeactive>();
		Vector3 start = lion.transform.position;
		// Far from the player, the lion patrols for 6 seconds, with the hunt AI and cylinder off.
		Do("wait 6");
		Assert.True(activation.patrolScript.enabled);
		Assert.False(activation.AIscript.enabled || activation.cylinder.activeSelf);
		Assert.NotEqual(start, lion.transform.position);

		// At 35 units the switch to hunting happens inside the move command, with no extra frame.
		// At 45 units it patrols again.
		Do($"move {lion.transform.position.x - 35} {lion.transform.position.z}");
		Assert.False(activation.patrolScript.enabled);
		Assert.True(activation.AIscript.enabled && activation.cylinder.activeSelf);

		Do($"move {lion.transform.position.x - 45} {lion.transform.position.z}");
		Assert.True(activation.patrolScript.enabled);
		Assert.False(activation.AIscript.enabled || activation.cylinder.activeSelf);
	}
}
