/*
 * Checks the attack button. Each tap in contact takes 1 from the kind's shared health, but the 10
 * score points come at most once in 2 seconds. A tap out of reach leaves attack_<name> at 1 in
 * saved settings, and it hits when contact comes. A dead animal takes no hit.
 */
using UnityEngine;
using Xunit;

public class BiteTests : Play
{
	[Fact]
	public void ATapOnTheAttackButtonBitesTheAnimalInContactAndScoresOnceIn2Seconds()
	{
		Load(1);
		// At x 145 the player touches the cow, which stands at 150.
		Do("move 145 0");
		Tap(12);
		Assert.Equal(99, Health("Cow"));
		Assert.Equal(10, playerHealth.Score);
		Assert.Equal(0, PlayerPrefs.GetInt("attack_Cow"));

		Tap(12);
		Assert.Equal(98, Health("Cow"));
		Assert.Equal(10, playerHealth.Score);
		Do("wait 2");
		Tap(12);
		Assert.Equal(97, Health("Cow"));
		Assert.Equal(20, playerHealth.Score);
	}

	[Fact]
	public void ASignalWaitsForContact()
	{
		Load(5);
		Tap(12);
		Do("wait 0.5");
		Assert.Equal(300, Health("Elephant"));
		// The flag waits while the player is out of reach.
		Assert.Equal(1, PlayerPrefs.GetInt("attack_Elephant"));

		Do("move 145 0");
		Do("wait 0.1");
		Assert.Equal(299, Health("Elephant"));
		Assert.Equal(10, playerHealth.Score);
	}

	[Fact]
	public void ADeadAnimalTakesNoHit()
	{
		Load(1);
		Do("move 145 0");
		SetHealth("Cow", 0);
		Tap(12);
		Do("wait 0.1");
		Assert.Equal(0, Health("Cow"));
		Assert.Equal(0, playerHealth.Score);
	}
}
