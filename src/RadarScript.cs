using UnityEngine;

/// <summary>
/// The radar's switch: the pause, game-over and level-complete screens turn it off, and resuming
/// turns it back on.
/// </summary>
public class RadarScript : MonoBehaviour
{
	public static bool check;
}
