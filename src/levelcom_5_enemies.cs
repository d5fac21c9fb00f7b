/*
 * Shows the level-complete overlay when all five enemy references are destroyed. It then records
 * progress and a one-time ad flag, turns off the joystick, attack button and radar, and offers
 * next, retry and menu buttons.
 */
using UnityEngine;

[System.Serializable]
public class levelcom_5_enemies : MonoBehaviour 
{
	public GUISkin guiSkin;
	public Texture level_Complete;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	
	
	public GameObject attack_btn;
	public GameObject joy_stick;

	bool isLevelClr_Ads ;
	/// <summary>
	/// Sets the one-shot guard that limits the level_ads write to the first pass after all five
	/// enemies are gone.
	/// </summary>
	public levelcom_5_enemies ()
	{
		isLevelClr_Ads = true ;
	}
	public void Start()
	{
		attack_btn.SetActive(true);
		joy_stick.SetActive(true);
		// Zeroing level_ads at Start means a value of 1 only appears after this scene is cleared.
		PlayerPrefs.SetInt("level_ads",0);
	}
	void OnGUI()
	{
		GUI.skin=guiSkin;
		// Every one of the five references must be destroyed or unassigned. If any remains alive,
		// nothing beyond the skin assignment runs.
		if(enemy1==null && enemy2 == null && enemy3 == null && enemy4 == null && enemy5 == null)
		{	
			if(Application.loadedLevel>PlayerPrefs.GetInt("LevelsCompleted"))
				PlayerPrefs.SetInt("LevelsCompleted",Application.loadedLevel-1);
			if(isLevelClr_Ads)
			{
				PlayerPrefs.SetInt("level_ads",1);
				isLevelClr_Ads = false;
			}
			// Disables input and sets RadarScript.check false so nothing responds behind the
			// overlay.
			attack_btn.SetActive(false);
			joy_stick.SetActive(false);
			RadarScript.check = false;
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), level_Complete);
			
			// The next-level button assumes a following scene index exists. The other two buttons
			// reload this scene or load scene 0, and all three set timeScale back to 1 first.
			if(GUI.Button(new Rect(Screen.width*0.67f,Screen.height*0.22f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[5]))
			{
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel+1);
			}
			if(GUI.Button(new Rect(Screen.width*0.67f,Screen.height*0.45f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[3]))
			{
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.67f,Screen.height*0.68f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[4]))
			{
				Time.timeScale=1;
				Application.LoadLevel(0);
			}
		}
	}
}
