using UnityEngine;

/// <summary>
/// The player's attack button, on the attack_btn object, so hiding attack_btn hides it. A tap
/// signals every animal that DinoTriggerAttack can bite; the signal waits there until contact.
/// </summary>
[System.Serializable]
public class AttackButton : MonoBehaviour
{
	public GUISkin guiSkin;

	void OnGUI()
	{
		GUI.skin = guiSkin;
		if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.65f, Screen.height * 0.25f, Screen.height * 0.25f), string.Empty, guiSkin.customStyles[12]))
		{
			foreach (string animal in new string[] { "Cow", "Goat", "Elephant", "Hippo", "Lion", "Rhino", "Sheep", "Bear", "Zebra", "Stag", "Wolf", "Fox" })
				PlayerPrefs.SetInt("attack_" + animal, 1);
		}
	}
}
