/*
 * Shows the level-complete screen only after both enemy references are destroyed. Until then OnGUI
 * only assigns the skin.
 */
using UnityEngine;

[System.Serializable]
public class levelcom_2_enemies : MonoBehaviour 
{
	public GUISkin guiSkin;
	public Texture level_Complete;
	public GameObject enemy1;
	public GameObject enemy2;


	public GameObject attack_btn;
	public GameObject joy_stick;
	bool isLevelClr_Ads ;
	/// <summary>
	/// Starts true so the level_ads write happens once per scene instance. It resets only when the
	/// component is created again on load.
	/// </summary>
	public levelcom_2_enemies ()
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
		// A destroyed Unity object compares equal to null, so this holds once both enemies are
		// gone. It also holds for a slot left unassigned.
		if(enemy1==null && enemy2 == null)
		{	
			// Records the cleared scene as loadedLevel minus one, and only when the current index
			// is above the stored value.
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
			
			// The buttons sit at 22%, 45% and 68% of the screen height and load the next scene,
			// reload this scene or load scene 0.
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
