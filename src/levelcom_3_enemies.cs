/*
 * Shows a level-complete screen after three referenced enemies are destroyed. It saves progress,
 * raises the level_ads flag once, and offers navigation buttons placed in the right part of the
 * screen.
 */
using UnityEngine;

[System.Serializable]
public class levelcom_3_enemies : MonoBehaviour 
{
	public GUISkin guiSkin;
	public Texture level_Complete;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;


	public GameObject attack_btn;
	public GameObject joy_stick;
	bool isLevelClr_Ads ;
	/// <summary>
	/// A true value lets the first OnGUI pass after the clear set level_ads to 1, then the flag
	/// turns false so the write is not repeated.
	/// </summary>
	public levelcom_3_enemies ()
	{
		isLevelClr_Ads = true ;
	}
	public void Start()
	{
		attack_btn.SetActive(true);
		joy_stick.SetActive(true);
		PlayerPrefs.SetInt("level_ads",0);
	}
	void OnGUI()
	{
		GUI.skin=guiSkin;
		// All three references must read null. A live enemy in any slot keeps the overlay hidden.
		if(enemy1==null && enemy2 == null && enemy3 == null)
		{
			// For example, clearing scene 6 when LevelsCompleted is 4 stores 5.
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
			
			// The buttons start at 67% of the screen width, unlike the centred 37% layout in the
			// one- and two-enemy versions.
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
