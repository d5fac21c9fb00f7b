/*
 * Chases the player and attacks at close range, keeping health, the attack switch and several
 * flags in static fields shared by every instance. Start caches the player transforms and run
 * speed and sets clip wrap modes. Update then scales the health bar and handles death, freezes the
 * body when the player is out of range, and otherwise runs toward the player or calls Attack. A
 * one-shot ZombieHitPlayer timer clears the isZombieHit guard, and death schedules
 * ForDrawingBloodTexture.
 */
using UnityEngine;

[System.Serializable]
public class StaticEnemyAIRhino : MonoBehaviour {
	public GameObject Health1;
	public GUISkin guiSkin;
	public EnemyScriptActiveDeactive Activation;
	public int maxHealthBarSize;
	public AnimationClip runAnim;
	public AnimationClip idleAnim;
	public AnimationClip deathAnim;
	public AnimationClip attackAnim;
	public AnimationClip attackAnim1;

	/// <summary>
	/// Static, so all rhinos share one health value.
	/// </summary>
	[System.NonSerialized]
	public static int enemyHealth;

	public Transform player;
	public Transform model;
	Transform _me;
	public Transform enemyForDist;
	public Transform playerForDist;
	public Transform checkHitByEnemy;
	public Transform playerh;
	float tempspeed;
	public float localSpeed = 5;
	public float attackDist = 5;
	float time;
	public float x = 2.0f;

	bool isZombieHit;
	bool isZombieRun;

	[System.NonSerialized]
	public static bool isZombieHitPlayer;

	[System.NonSerialized]
	public static bool isDrawBloodTexture;

	[System.NonSerialized]
	public static bool healthBar;

	[System.NonSerialized]
	public static bool playerhealth;

	/// <summary>
	/// Update clears this on death, and any instance's Start sets it back to true for all of them.
	/// </summary>
	[System.NonSerialized]
	public static bool Attack_bool = true;

	[System.NonSerialized]
	public static int enemyActivationDistance = 40;

	public GameObject EnemyDestroy;
	public GameObject oposite;


	public Animation anim;

	public virtual void Start() {
		Attack_bool = true;
		// The bar's starting x scale, truncated to a whole number (2.7 gives 2).
		maxHealthBarSize = (int)Health1.transform.localScale.x;
		Health1.SetActive(true);

		anim = GetComponent<Animation>();
		GetComponent<Rigidbody>().useGravity = true;
		player = GameObject.Find("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
		// Kept so localSpeed can be restored after the attack range sets it to zero.
		tempspeed = localSpeed;
		if (!_me)
			_me = transform;

		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[attackAnim1.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update() {
		Vector3 tempScale = Health1.transform.localScale;
		// With size 2 and health 100: 2 * 100 * 0.005 = 1, so a health of 200 gives the full
		// starting width.
		tempScale.x = (maxHealthBarSize * enemyHealth) * 0.005f;
		Health1.transform.localScale = tempScale;
		if (enemyHealth <= 0) {
			GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f, PlayMode.StopAll);
			Attack_bool = false;
			// Because of the return, this is scheduled again on every frame that health stays at
			// or below zero.
			Invoke("ForDrawingBloodTexture", 1.6f);
			return;
		} else {
			if (Vector3.Distance(playerForDist.position, enemyForDist.position) > enemyActivationDistance) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				return;
			} else {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
				playerhealth = true;

				if (Vector3.Distance(_me.position, player.position) > attackDist) {
					GetComponent<Rigidbody>().useGravity = true;
					if (Attack_bool) {
						model.GetComponent<Animation>().Stop(attackAnim.name);
						localSpeed = tempspeed;
						isZombieHitPlayer = false;
						// Turns gradually toward the player and keeps only the yaw so the model
						// stays upright.
						model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
						model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
						Vector3 moveDirection = model.TransformDirection(0, 0, localSpeed);
						GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection * Time.deltaTime);
						model.GetComponent<Animation>().Play(runAnim.name);

					}
				} else if (Vector3.Distance(_me.position, player.position) <= attackDist) {
					localSpeed = 0;
					if (model.GetComponent<Animation>().IsPlaying(deathAnim.name) ||
						model.GetComponent<Animation>().IsPlaying("Death") ||
						model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
						model.GetComponent<Animation>().Stop(attackAnim.name);
					// This is false only when both death clips play at once, so otherwise Attack
					// runs whenever Attack_bool is set.
					if (!model.GetComponent<Animation>().IsPlaying(deathAnim.name) ||
						!model.GetComponent<Animation>().IsPlaying("Death"))
						if (Attack_bool)
							Attack();
					if (!Attack_bool)
						Invoke("healthincrease", 1.5f);
				} else
					localSpeed = tempspeed;
			}


		}
		// Reached on every in-range frame; in attack range localSpeed is zero, so this only turns
		// the model.
		GetComponent<Rigidbody>().useGravity = true;
		model.GetComponent<Animation>()[attackAnim.name].layer = 1;
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
		model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		Vector3 moveDirection1 = model.TransformDirection(0, 0, localSpeed);
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection1 * Time.deltaTime);
		isZombieRun = false;
		// At most one ZombieHitPlayer call is pending at a time; it clears the flag 1.2 seconds
		// later.
		if (!isZombieHit) {
			isZombieHit = true;
			Invoke("ZombieHitPlayer", 1.2f);
		}
	}

	public virtual void ZombieHitPlayer() {
		isZombieHit = false;
	}

	public virtual void Attack() {
		if (model.GetComponent<Animation>().IsPlaying(deathAnim.name) ||
			model.GetComponent<Animation>().IsPlaying("Death"))
			return;
		model.GetComponent<Animation>().Play(attackAnim.name);
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		// Truncation lowers a positive whole value by one per call (100 - 0.001 = 99.999 becomes
		// 99), while 0 - 0.001 truncates back to 0.
		playerHealth.PlayerDie = (int)(playerHealth.PlayerDie - 0.001f);
		isDrawBloodTexture = true;
		model.GetComponent<Animation>()[attackAnim.name].layer = 1;
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
		model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		Vector3 moveDirection = model.TransformDirection(0, 0, localSpeed);
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection * Time.deltaTime);
		model.GetComponent<Animation>().Play(runAnim.name);
		isZombieRun = false;
		if (!isZombieHit) {
			isZombieHit = true;
			Invoke("ZombieHitPlayer", 0.5f);
		}
	}

	/// <summary>
	/// Runs 1.6 seconds after death is detected, removing EnemyDestroy and clearing the shared
	/// blood flag.
	/// </summary>
	public virtual void ForDrawingBloodTexture() {
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>().Stop(runAnim.name);
		Destroy(EnemyDestroy);
		isDrawBloodTexture = false;
	}

	public virtual void healthincrease() {

	}
	public virtual void Main() {
		// Destroys the enemy object when DinoTriggerAttack's static flag is set.
		if (DinoTriggerAttack.Distroy_bool) {
			Destroy(EnemyDestroy);
		}

	}
}
