/*
 * Turns attack signals stored in PlayerPrefs into damage and score against twelve kinds of animal,
 * whose health lives in static fields on their AI classes. Entering a trigger arms a flag for that
 * animal. Each frame, Update applies one hit for each pending signal whose flag is armed and whose
 * animal still has health above zero, then clears that signal. Points are limited by a flag that
 * each award turns off and a delayed Invoke turns back on two seconds later. Start resets the
 * shared health values, so it must run before any hits land.
 */
using UnityEngine;

[System.Serializable]
public class DinoTriggerAttack : MonoBehaviour
{

	public AnimationClip Attack;
	public AnimationClip Eat_Animation;
	public AnimationClip hippo;
	public GUISkin guiSkin;

	public Transform model;
	/// <summary>
	/// Per-animal flags, set when a collider with the matching tag enters the trigger. Within this
	/// class only Update clears them, once that animal's health is zero or below.
	/// </summary>
	public bool AttackAnim_bool_cow;
	public bool AttackAnim_bool_goat;
	public bool AttackAnim_bool_elephant;
	public bool AttackAnim_bool_hippo;
	public bool AttackAnim_bool_lion;
	public bool AttackAnim_bool_rhino;
	public bool AttackAnim_bool_sheep;
	public bool AttackAnim_bool_bear;
	public bool AttackAnim_bool_zebra;
	public bool AttackAnim_bool_stag;
	public bool AttackAnim_bool_wolf;
	public bool AttackAnim_bool_Fox;

	[System.NonSerialized]
	public static bool Distroy_bool;


	/// <summary>
	/// Gates score awards: while true, the next hit may add points. resetScore_Flag turns it off
	/// and setScore_Flag turns it back on.
	/// </summary>
	private bool Score_Add = true;

	// Use this for initialization
	public virtual void Start()
	{
		// The health fields are static, so every instance of each AI class shares them, and this
		// resets all twelve whenever the component starts.
		Distroy_bool = false;

		StaticEnemyAICow.enemyHealth = 100;
		StaticEnemyAILion.enemyHealth = 200;
		StaticEnemyAIelephant.enemyHealth = 300;
		StaticEnemyAIGoat.enemyHealth = 100;
		StaticEnemyAIFox.enemyHealth = 100;
		StaticEnemyAIZebra.enemyHealth = 100;
		StaticEnemyAISheep.enemyHealth = 100;
		StaticEnemyAIBear.enemyHealth = 200;
		StaticEnemyAIHippo.enemyHealth = 300;
		StaticEnemyAIStag.enemyHealth = 300;
		StaticEnemyAIWolf.enemyHealth = 300;
		StaticEnemyAIRhino.enemyHealth = 300;
	}

	// Update is called once per frame
	public virtual void Update()
	{

		// These checks run before the attack checks, so a dead animal's hit branch is skipped in
		// the same frame and its health is not lowered further here.
		if (StaticEnemyAICow.enemyHealth <= 0) AttackAnim_bool_cow = false;
		if (StaticEnemyAILion.enemyHealth <= 0) AttackAnim_bool_lion = false;
		if (StaticEnemyAIelephant.enemyHealth <= 0) AttackAnim_bool_elephant = false;
		if (StaticEnemyAIGoat.enemyHealth <= 0) AttackAnim_bool_goat = false;
		if (StaticEnemyAIFox.enemyHealth <= 0) AttackAnim_bool_Fox = false;
		if (StaticEnemyAIZebra.enemyHealth <= 0) AttackAnim_bool_zebra = false;
		if (StaticEnemyAISheep.enemyHealth <= 0) AttackAnim_bool_sheep = false;
		if (StaticEnemyAIBear.enemyHealth <= 0) AttackAnim_bool_bear = false;
		if (StaticEnemyAIHippo.enemyHealth <= 0) AttackAnim_bool_hippo = false;
		if (StaticEnemyAIStag.enemyHealth <= 0) AttackAnim_bool_stag = false;
		if (StaticEnemyAIWolf.enemyHealth <= 0) AttackAnim_bool_wolf = false;
		if (StaticEnemyAIRhino.enemyHealth <= 0) AttackAnim_bool_rhino = false;

		// A signal is consumed only when the flag is also set. If the animal is not in contact,
		// the 1 stays in PlayerPrefs and is applied once the flag is set.
		if (PlayerPrefs.GetInt("attack_Cow") == 1 && AttackAnim_bool_cow)
		{
			// The cast truncates toward zero, so for positive health any fraction below one
			// removes exactly one point: 100 - 0.5 = 99.5, which becomes 99.
			StaticEnemyAICow.enemyHealth = (int)(StaticEnemyAICow.enemyHealth - 0.5f);

			// Every hit deals damage, but points come at most once per two seconds. The flag is
			// cleared here and restored by the delayed setScore_Flag call.
			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			// The signal is cleared whether or not points were awarded, so each signal counts as
			// exactly one hit.
			PlayerPrefs.SetInt("attack_Cow", 0);

		}

		if (PlayerPrefs.GetInt("attack_Goat") == 1 && AttackAnim_bool_goat)
		{
			StaticEnemyAIGoat.enemyHealth = (int)(StaticEnemyAIGoat.enemyHealth - 0.5f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Goat", 0);

		}

		if (PlayerPrefs.GetInt("attack_Elephant") == 1 && AttackAnim_bool_elephant)
		{
			StaticEnemyAIelephant.enemyHealth = (int)(StaticEnemyAIelephant.enemyHealth - 0.35f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Elephant", 0);

		}

		if (PlayerPrefs.GetInt("attack_Hippo") == 1 && AttackAnim_bool_hippo)
		{
			// The step is still one point despite the smaller fraction: (int)(300 - 0.05) =
			// (int)299.95 = 299.
			StaticEnemyAIHippo.enemyHealth = (int)(StaticEnemyAIHippo.enemyHealth - 0.05f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Hippo", 0);

		}

		if (PlayerPrefs.GetInt("attack_Lion") == 1 && AttackAnim_bool_lion)
		{
			StaticEnemyAILion.enemyHealth = (int)(StaticEnemyAILion.enemyHealth - 0.3f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Lion", 0);

		}

		if (PlayerPrefs.GetInt("attack_Rhino") == 1 && AttackAnim_bool_rhino)
		{
			StaticEnemyAIRhino.enemyHealth = (int)(StaticEnemyAIRhino.enemyHealth - 0.08f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Rhino", 0);

		}

		if (PlayerPrefs.GetInt("attack_Sheep") == 1 && AttackAnim_bool_sheep)
		{
			StaticEnemyAISheep.enemyHealth = (int)(StaticEnemyAISheep.enemyHealth - 0.3f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Sheep", 0);

		}

		if (PlayerPrefs.GetInt("attack_Bear") == 1 && AttackAnim_bool_bear)
		{
			StaticEnemyAIBear.enemyHealth = (int)(StaticEnemyAIBear.enemyHealth - 0.5f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Bear", 0);

		}

		if (PlayerPrefs.GetInt("attack_Zebra") == 1 && AttackAnim_bool_zebra)
		{
			StaticEnemyAIZebra.enemyHealth = (int)(StaticEnemyAIZebra.enemyHealth - 0.5f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Zebra", 0);

		}

		if (PlayerPrefs.GetInt("attack_Stag") == 1 && AttackAnim_bool_stag)
		{
			StaticEnemyAIStag.enemyHealth = (int)(StaticEnemyAIStag.enemyHealth - 0.06f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Stag", 0);

		}

		if (PlayerPrefs.GetInt("attack_Wolf") == 1 && AttackAnim_bool_wolf)
		{
			StaticEnemyAIWolf.enemyHealth = (int)(StaticEnemyAIWolf.enemyHealth - 0.05f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Wolf", 0);

		}

		if (PlayerPrefs.GetInt("attack_Fox") == 1 && AttackAnim_bool_Fox)
		{
			StaticEnemyAIFox.enemyHealth = (int)(StaticEnemyAIFox.enemyHealth - 0.6f);

			if (Score_Add)
			{
				playerHealth.Score += 10;
				resetScore_Flag();
				Invoke("setScore_Flag", 2);
			}

			PlayerPrefs.SetInt("attack_Fox", 0);

		}



	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;

		// Integer division scales these three styles with screen width, for example 1280 pixels
		// gives size 32. Indexes 13, 14 and 17 must exist in the skin's custom styles.
		guiSkin.customStyles[13].fontSize = Screen.width / 40;
		guiSkin.customStyles[14].fontSize = Screen.width / 40;
		guiSkin.customStyles[17].fontSize = Screen.width / 40;
	}



	public virtual void OnTriggerEnter(Collider box)
	{
		// Each check tests a different tag, so an entering collider sets at most one flag. A tag
		// not in this list changes nothing.
		if (box.gameObject.tag == "Cow") AttackAnim_bool_cow = true;
		if (box.gameObject.tag == "Goat") AttackAnim_bool_goat = true;
		if (box.gameObject.tag == "Elephant") AttackAnim_bool_elephant = true;
		if (box.gameObject.tag == "Hippo") AttackAnim_bool_hippo = true;
		if (box.gameObject.tag == "Lion") AttackAnim_bool_lion = true;
		if (box.gameObject.tag == "Rhino") AttackAnim_bool_rhino = true;
		if (box.gameObject.tag == "Sheep") AttackAnim_bool_sheep = true;
		if (box.gameObject.tag == "Bear") AttackAnim_bool_bear = true;
		if (box.gameObject.tag == "Zebra") AttackAnim_bool_zebra = true;
		if (box.gameObject.tag == "Stag") AttackAnim_bool_stag = true;
		if (box.gameObject.tag == "Wolf") AttackAnim_bool_wolf = true;
		if (box.gameObject.tag == "Fox") AttackAnim_bool_Fox = true;
	}

	public virtual void resetScore_Flag()
	{
		Score_Add = false;
	}

	/// <summary>
	/// Invoke finds this method by its name string, so renaming it would leave Score_Add false and
	/// stop all later score awards.
	/// </summary>
	public virtual void setScore_Flag()
	{
		Score_Add = true;
	}
}
