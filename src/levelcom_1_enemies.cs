/*
 * Once the single Enemy object is destroyed, shows a level-complete overlay and hides the touch
 * controls. It also saves progress and an ad flag in PlayerPrefs and offers next-level, retry and
 * menu buttons.
 */
using UnityEngine;

[System.Serializable]
public class levelcom_1_enemies : MonoBehaviour 
{
	public GUISkin guiSkin;
	public Texture level_Complete;
	public GameObject Enemy;

	public GameObject attack_btn;
	public GameObject joy_stick;

	bool isLevelClr_Ads ;
	/// <summary>
	/// Starts true so level_ads is raised on only the first OnGUI pass after the clear, not on
	/// every pass.
	/// </summary>
	public levelcom_1_enemies ()
	{
		isLevelClr_Ads = true ;
	}
	public void Start()
	{
		attack_btn.SetActive(true);
		joy_stick.SetActive(true);
		// Resets the ad flag on each scene load, so it reflects only this level's clear.
		PlayerPrefs.SetInt("level_ads",0);
	}
	void OnGUI()
	{
		GUI.skin=guiSkin;
		if(Enemy==null)
		{		
			// Compares the raw scene index but stores the index minus one. For example, scene 4
			// with a stored 2 writes 3.
			if(Application.loadedLevel>PlayerPrefs.GetInt("LevelsCompleted"))
				PlayerPrefs.SetInt("LevelsCompleted",Application.loadedLevel-1);
			if(isLevelClr_Ads)
			{
				PlayerPrefs.SetInt("level_ads",1);
				isLevelClr_Ads = false;
			}
			attack_btn.SetActive(false);
			joy_stick.SetActive(false);
			RadarScript.check = false;
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), level_Complete);

			// Each button sets timeScale back to 1 before loading, because the pause and game-over
			// screens in playerHealth set it to 0.
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.22f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[5]))
			{
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel+1);
			}
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.45f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[3]))
			{
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.68f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[4]))
			{
				Time.timeScale=1;
				Application.LoadLevel(0);
			}
			
		}
	}
}
