/*
 * Covers the whole screen with a blood texture while any of seven enemy AI classes has its static
 * isDrawBloodTexture flag set, and clears every flag after 0.3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class blood : MonoBehaviour
{
	public Texture Blood;
	/// <summary>
	/// Clears all seven flags together, not just the one that caused the draw, so one scheduled
	/// call ends the overlay whichever class set it.
	/// </summary>
	void delayIt()
	{
		StaticEnemyAILion.isDrawBloodTexture = false;
		StaticEnemyAIelephant.isDrawBloodTexture = false;
		StaticEnemyAIWolf.isDrawBloodTexture = false;
		StaticEnemyAIStag.isDrawBloodTexture = false;
		StaticEnemyAIRhino.isDrawBloodTexture = false;
		StaticEnemyAIHippo.isDrawBloodTexture = false;
		StaticEnemyAIBear.isDrawBloodTexture = false;

	}
	/// <summary>
	/// The else-if chain draws the texture at most once per OnGUI pass, even when several flags are
	/// set. Each pass with a flag set queues another delayIt call, so the first call clears the
	/// flags 0.3 seconds after the first draw.
	/// </summary>
	void OnGUI()
	{
		if(StaticEnemyAILion.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIelephant.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIWolf.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIStag.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIRhino.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIHippo.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
		else if(StaticEnemyAIBear.isDrawBloodTexture==true)
		{
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), Blood);
			Invoke ("delayIt", 0.3f);
		}
	}
}
