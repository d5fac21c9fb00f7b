/*
 * Draws a Unity immediate-mode main menu with music and sound toggles, play, help, share and
 * credits buttons, plus a full-screen quit overlay. Settings persist in PlayerPrefs as the strings
 * "True" or "False". Start normalises them, and OnGUI reads them again on every pass. Update
 * toggles isQuit when Escape is pressed, and OnGUI uses isQuit and the screen flags to pick what
 * to draw. Every button rect is a fraction of the screen size, so the layout scales with
 * resolution.
 */
using UnityEngine;

public class GUIMainMenu1 : MonoBehaviour
{
	/// <summary>
	/// These flags pick the screen. The button handlers clear one and set another, so the menu,
	/// help and credits screens are shown one at a time.
	/// </summary>
	bool isMainMenu;
	bool isGamePlay;
	bool isMainMenuHelp;
	bool credit_Screen;
	bool isQuit;
	public Texture2D Exit,Credit, helpText;
	public GUISkin mySkin;
	AudioSource[] allAudioSources;
	public AudioClip btn_click;
	public GameObject musicOff;

	void Awake ()
	{
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];	
	}
void Start ()
{

// Any stored value other than exactly "False", including a missing key, is rewritten as "True", so
// later checks only need to compare against those two strings.
if(PlayerPrefs.GetString( "Sound Status" ) ==  "False"){
PlayerPrefs.SetString( "Sound Status", "False"); PlayerPrefs.Save();
} else {PlayerPrefs.SetString( "Sound Status", "True"); PlayerPrefs.Save();}


// Music uses the same normalisation, and musicOff is made active when music is on and inactive
// when it is off.
if(PlayerPrefs.GetString("Music On") ==  "False"){
PlayerPrefs.SetString( "Music On", "False"); PlayerPrefs.Save();
musicOff.SetActive(false);
} else {PlayerPrefs.SetString( "Music On", "True"); PlayerPrefs.Save();musicOff.SetActive(true);}

		
isMainMenu = true;
}

void Update (){
// Because Escape toggles the flag, pressing it again while the quit overlay is up returns to the
// previous screen.
if (Input.GetKeyDown (KeyCode.Escape)) {
isQuit = !isQuit;
if(PlayerPrefs.GetString( "Sound Status" )=="True"){ GetComponent<AudioSource>().PlayOneShot(btn_click, 20);}
}



}

/// <summary>
/// Unity can call OnGUI several times per frame, once per GUI event, and GUI.Button returns true
/// only on the event that completes a click.
/// </summary>
void OnGUI ()
{
	GUI.skin = mySkin;

if(!isQuit){

if (isMainMenu) {

// The music toggle uses style 5 or 6 to show its state. On a 1920x1080 screen its rect is
// x=1766.4, y=162, w=115.2, h=108.
if (PlayerPrefs.GetString ("Music On") == "True") {
if (GUI.Button (new Rect (Screen.width * 0.92f, Screen.height * 0.15f, 
	Screen.width * 0.06f, Screen.height * 0.1f), string.Empty, mySkin.customStyles [5])) {
PlayerPrefs.SetString ("Music On", "False");
musicOff.SetActive (false);
if (PlayerPrefs.GetString ("Sound Status") == "True") { 
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);
}
}

} else {
if (GUI.Button (new Rect (Screen.width * 0.92f, Screen.height * 0.15f, 
	Screen.width * 0.06f, Screen.height * 0.1f), string.Empty, mySkin.customStyles [6])) {
PlayerPrefs.SetString ("Music On", "True");
musicOff.SetActive (true);
if (PlayerPrefs.GetString ("Sound Status") == "True") { 
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);
}
}

}

// The sound toggle sits directly below the music toggle at 27% of the height, and uses style 7 or
// 8.
if (PlayerPrefs.GetString ("Sound Status") == "True") {

if (GUI.Button (new Rect (Screen.width * 0.92f, Screen.height * 0.27f, 
	Screen.width * 0.06f, Screen.height * 0.1f), string.Empty, mySkin.customStyles [7])) {
PlayerPrefs.SetString ("Sound Status", "False");
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);
}
}

} else {
if (GUI.Button (new Rect (Screen.width * 0.92f, Screen.height * 0.27f, 
	Screen.width * 0.06f, Screen.height * 0.1f), string.Empty, mySkin.customStyles [8])) {
	PlayerPrefs.SetString ("Sound Status", "True");
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20); 
}
}

}
// Play Button
if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.15f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, mySkin.customStyles [1])) {
// This loads the scene at build index 1.
Application.LoadLevel (1);
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20); }
}

// Help Button
if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, mySkin.customStyles [3])) {
// Switching the flags here lets the help block further down draw in this same OnGUI pass.
isMainMenuHelp = true;
isMainMenu = false;
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20); }
}

// Share Button
if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, mySkin.customStyles [2])) {
// This opens a share page in the external browser.
Application.OpenURL ("http://www.facebook.com/sharer.php?u='https://store.example/app/sample-game'");
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20); }
}	


// AboutUs Button
if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, mySkin.customStyles [11])) {
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);}
credit_Screen = true;
isMainMenu = false;
}	

}//MainMenu End


	// The help and credits screens each cover the whole screen. Any key or mouse press returns to
	// the menu, and the return stops anything else being drawn on that pass.
	if (isMainMenuHelp) {
print ("Help ---");
	GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), helpText);
		if (Input.anyKeyDown) {
			isMainMenuHelp = false;
			isMainMenu = true;
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);}

		}
		return;
	}
	if (credit_Screen) {
GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Credit);
		if (Input.anyKeyDown) {
			credit_Screen = false;
			isMainMenu = true;
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20); 
}

		}
		return;
	}
	}else {
// The left button quits the application. The right button only clears isQuit, so the screen flags
// are unchanged and the menu resumes where it was.
GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Exit); 
if (GUI.Button (new Rect (Screen.width * 0.12f, Screen.height * 0.73f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, mySkin.customStyles [9])) {
Application.Quit ();
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);}
}

if (GUI.Button (new Rect (Screen.width * 0.64f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, mySkin.customStyles [10])) {
isQuit = false;
if (PlayerPrefs.GetString ("Sound Status") == "True") {
	GetComponent<AudioSource> ().PlayOneShot (btn_click, 20);}
}
}
}
}
