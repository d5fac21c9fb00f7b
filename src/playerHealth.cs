/*
 * Tracks player health in the static PlayerDie counter, which starts at 1200, and draws the health
 * bar, score and best score through OnGUI. Public statics hold health, score and pause state.
 * Update raises Playermarna_bool while health is at or below zero. OnGUI runs the pause screen
 * and, on death, freezes time, saves a better best score, holds the death animation and offers
 * retry or menu.
 */
using System;
using UnityEngine;

[System.Serializable]
public class playerHealth : MonoBehaviour 
{
	/// <summary>
	/// Current health, shared statically. Start sets it to 1200, and any value at or below zero
	/// takes the game-over path in Update and OnGUI.
	/// </summary>
	public static int PlayerDie;
	public GUISkin guiSkin;
	public static bool Playermarna_bool;

	/// <summary>
	/// The constructor sets this true so gameover_ads is written as 1 only once per death, not on
	/// every OnGUI pass.
	/// </summary>
	bool isDeathAds;
	public static bool Playermarna_bool1;
	
	public Transform model;
	public AnimationClip deathAnim;
	public AnimationClip runAnim;
	public AnimationClip AttackAnim;
	public AnimationClip IdelAnim;
	public Texture GameOver;
	public AudioClip btn_click;
	
	public GameObject EnemyDestroy;
	public int maxHealthBarSize;
	
	public Texture clockBG;
	public Texture clockFG;

	public static int Score;
	public int BestScore;
	
	/// <summary>
	/// A copy of PlayerDie used for the bar. OnGUI refreshes it only while PlayerDie is between 1
	/// and 1199.
	/// </summary>
	public float currentHealth;
	
	int btnHealthX;
	int btnHealthY; 
	int btnHealthWidth;
	int btnHealthHeight;
	
	public GameObject attack_btn;
	public GameObject joy_stick;
	
	public static bool isPause;
	public Texture pause;
	public GameObject MusicOb;
	public playerHealth ()
	{
		isDeathAds = true;
	}
	public void Awake()
	{
		MusicOb.SetActive(PlayerPrefs.GetString("Music On") != "False");

	}
	public void Start()
	{
		// Statics survive scene reloads, so they are reset here. Without this, a retry would start
		// with zero health and go straight to game over.
		Time.timeScale=1;
		PlayerPrefs.SetInt("gameover_ads",0);
		Playermarna_bool1 = false;
		Score = 0;
		PlayerDie = 1200;
		currentHealth = 1200;
		// The bar size depends on screen height. For example, at 1080 pixels high the frame is 358
		// by 46 pixels at x 183, y 70.
		btnHealthWidth = (int)(Screen.height*0.332f);
		btnHealthHeight = (int)(Screen.height*0.043f);
		btnHealthX =(int)(Screen.height*0.170f);
		btnHealthY = (int)(Screen.height*0.065f);
		model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.ClampForever;
		model.GetComponent<Animation>()[runAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[AttackAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[IdelAnim.name].wrapMode = WrapMode.Loop;
		isPause=false;
		attack_btn.SetActive(true);
		joy_stick.SetActive(true);
	}
	
	public void Update()
	{ 
		// While health is at or below zero, the flag is set again every frame. Each frame it is
		// true queues a Playermarna_false call 0.3 seconds later.
		if(PlayerDie <= 0)
			Playermarna_bool = true;
		if(Playermarna_bool == true)
			Invoke("Playermarna_false",0.3f);
	}
	public void Playermarna_false()
	{    
		Playermarna_bool = false;
	}
	void OnGUI()
	{
		GUI.skin = guiSkin;
		guiSkin.customStyles[0].fontSize=Screen.width/40;
		if(isPause==false)
		{
			if(PlayerDie>0)
			{
				float healthBarWidth;
				// At full health the stored currentHealth is used as is. Otherwise it copies
				// PlayerDie first. For example, PlayerDie 600 with a width of 358 gives
				// (600/1200×358)/1.23 ≈ 145.5 pixels.
				if(PlayerDie==1200)
				{
					healthBarWidth = ((currentHealth/1200)*btnHealthWidth)/1.23f;			
				}
				else
				{
					currentHealth = PlayerDie;
					healthBarWidth = ((currentHealth/1200)*btnHealthWidth)/1.23f;
				}
				// The fill's y is three times btnHealthY and its height is
				// btnHealthHeight×(1−1.6), so 46 gives −27.6. The fill is drawn before the frame
				// texture, which then lies on top.
				GUI.DrawTexture(new Rect(Screen.height*0.21f,(btnHealthY + btnHealthY*2),healthBarWidth,btnHealthHeight-btnHealthHeight*1.6f),clockFG);
				GUI.DrawTexture(new Rect(btnHealthX,(btnHealthY*2.5f),btnHealthWidth,btnHealthHeight),clockBG);
				
				
				
				// Pausing sets timeScale to 0. The HUD stops drawing because the outer check needs
				// isPause to be false.
				if(GUI.Button(new Rect(Screen.width*0.03f,Screen.height*0.14f,Screen.height*0.09f,Screen.height*0.09f),string.Empty,guiSkin.customStyles[1]))
				{
					isPause=true;
					Time.timeScale=0;
				}
				GUI.Label(new Rect(Screen.height*0.08f, Screen.height*0.24f,Screen.height*0.2f,Screen.height*0.2f),"Score: " + Score  ,guiSkin.customStyles[0]);
				GUI.Label(new Rect(Screen.height*0.08f, Screen.height*0.28f,Screen.height*0.2f,Screen.height*0.2f),"BestScore : " + PlayerPrefs.GetInt ("BestScore")  ,guiSkin.customStyles[0]);
				
				
			}
		}
		// This is a separate check, not an else, so the pause screen draws in the same pass in
		// which the pause button was pressed.
		if(isPause==true)
		{
			RadarScript.check = false;
			attack_btn.SetActive(false);
			joy_stick.SetActive(false);
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), pause);
			
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.22f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[2]))
			{
				// Resume turns back on everything the pause branch switched off: time, the radar
				// flag and both touch controls.
				isPause=false;
				Time.timeScale=1;
				RadarScript.check = true;
				attack_btn.SetActive(true);
				joy_stick.SetActive(true);
			}
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.45f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[3]))
			{
				Time.timeScale=1;
				isPause=false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.68f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[4]))
			{
				Time.timeScale=1;
				isPause=false; 
				Application.LoadLevel(0);
			}
		}
		
		// This runs whatever isPause is, so the game-over screen is drawn after the pause screen
		// when both apply.
		if(PlayerDie <= 0)
		{
			if(isDeathAds){
				PlayerPrefs.SetInt("gameover_ads",1);
				isDeathAds = false;
			}
			Time.timeScale=0;
			RadarScript.check = false;
			// The best score is saved only when it is strictly higher. An equal score leaves the
			// stored value as it is.
			if(Score > PlayerPrefs.GetInt ("BestScore"))
			{
				BestScore = Score;
				PlayerPrefs.SetInt ("BestScore", BestScore);
			}
			attack_btn.SetActive(false);
			joy_stick.SetActive(false);
			// This restarts Play with StopAll on every pass while dead, and ClampForever holds the
			// clip's last frame.
			model.GetComponent<Animation>().Play(deathAnim.name,PlayMode.StopAll);
			model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.ClampForever;
			GUI.DrawTexture(new Rect(0 ,0 , Screen.width , Screen.height ), GameOver);
			
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.32f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[3]))
			{
				Time.timeScale=1;
				isPause=false;
				// Each retry after death moves Change_sky up by one and wraps 5 back to 0. A
				// stored value outside 0 to 5 matches no branch and is left unchanged.
				if(PlayerPrefs.GetInt("Change_sky") == 0){
					PlayerPrefs.SetInt("Change_sky",1);
					PlayerPrefs.Save();
					
				}   
				else if(PlayerPrefs.GetInt("Change_sky") == 1){
					PlayerPrefs.SetInt("Change_sky",2);
					PlayerPrefs.Save();
				} 
				else if(PlayerPrefs.GetInt("Change_sky") == 2){
					PlayerPrefs.SetInt("Change_sky",3);
					PlayerPrefs.Save();
				} 
				else if(PlayerPrefs.GetInt("Change_sky") == 3){
					PlayerPrefs.SetInt("Change_sky",4);
					PlayerPrefs.Save();
				} 
				else if(PlayerPrefs.GetInt("Change_sky") == 4){
					PlayerPrefs.SetInt("Change_sky",5);
					PlayerPrefs.Save();
				} 
				else if(PlayerPrefs.GetInt("Change_sky") == 5){
					PlayerPrefs.SetInt("Change_sky",0);
					PlayerPrefs.Save();
				}          
				
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.55f,Screen.width*0.27f,Screen.height*0.16f),string.Empty,guiSkin.customStyles[4]))
			{
				Time.timeScale=1;
				isPause=false;
				Application.LoadLevel(0);
			}
		}
		
	}
}
