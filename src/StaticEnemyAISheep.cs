/*
 * Walks one animal around a loop of patrol points and tracks its health bar and death, with
 * health, the attack switch and flags held in static fields shared by every instance. Start resets
 * the patrol to the first point and starts a random walk clip. Update scales the bar and handles
 * death. LateUpdate runs a two-state loop that moves toward the current point, then waits a random
 * time on an idle clip before advancing.
 */
using UnityEngine;

[System.Serializable]
public class StaticEnemyAISheep : MonoBehaviour {
	public GameObject Health1;
	public GUISkin guiSkin;
	public EnemyScriptActiveDeactive Activation;
	public int maxHealthBarSize;
	public AnimationClip runAnim;
	public AnimationClip deathAnim;
	public AnimationClip attackAnim;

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

	[System.NonSerialized]
	public static bool Attack_bool = true;

	[System.NonSerialized]
	public static int enemyActivationDistance = 40;

	public GameObject EnemyDestroy;
	public GameObject oposite;


	public Animation anim;

	public virtual void Start() {
		Attack_bool = true;
		// The bar's starting x scale, truncated to a whole number, which Update scales from.
		maxHealthBarSize = (int)Health1.transform.localScale.x;
		Health1.SetActive(true);

		GetComponent<Rigidbody>().useGravity = true;
		player = GameObject.Find("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
		tempspeed = localSpeed;
		if (!_me)
			_me = transform;

		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
		patrolPointIndex = 0;
		patrolBehaviorState = PatrolMoverState.MovingToNextPatrolPoint;
		// Not read until it is overwritten on reaching the first point.
		timeToWaitBeforeNextMove = -1.0f;
		PlayRandomWalkAnimation();
	}

	public virtual void Update() {
		Vector3 tempScale = Health1.transform.localScale;
		// With size 2 and health 100: 2 * 100 * 0.005 = 1; a health of 200 restores the full
		// starting width.
		tempScale.x = (maxHealthBarSize * enemyHealth) * 0.005f;
		Health1.transform.localScale = tempScale;
		if (enemyHealth <= 0) {
			GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f, PlayMode.StopAll);
			Attack_bool = false;
			// Scheduled again on every frame that health stays at or below zero.
			Invoke("ForDrawingBloodTexture", 1.6f);
		} else if (!(Vector3.Distance(playerForDist.position, enemyForDist.position) > enemyActivationDistance)) {
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			playerhealth = true;


		}
	}

	public virtual void Attack() {}
	public virtual void PlayRandomWalkAnimation() {
		// Random.Range with ints excludes the upper bound, so any index from 0 to the array length
		// minus one can be picked.
		GetComponent<Animation>().CrossFade(patrolWalkAnimationList[Random.Range(0, patrolWalkAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
	}

	public virtual void PlayRandomIdleAnimation() {
		GetComponent<Animation>().CrossFade(patrolIdleAnimationList[Random.Range(0, patrolIdleAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
		string soundStatus = PlayerPrefs.GetString("Sound Status");
		// Sound plays when the stored status is "True" or has never been set. Any other value
		// stops it.
		if (soundStatus == "True" || soundStatus == string.Empty) {
			GetComponent<AudioSource>().Play();
		} else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public virtual void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("Animal Hit");
		go.transform.position = position;
		AudioSource source = go.AddComponent(typeof(AudioSource)) as AudioSource;
		source.clip = clip;
		source.volume = volume;
		// Full volume is kept out to 150 units before distance falloff begins.
		source.minDistance = 150;
		source.Play();
		// The temporary object removes itself once the clip has had time to finish.
		Destroy(go, clip.length);
	}

	public float patrolWalkSpeed = 2.0f;
	public AnimationClip[] patrolWalkAnimationList;
	public AnimationClip[] patrolIdleAnimationList;
	private PatrolMoverState patrolBehaviorState;
	public Transform[] patrolPoints;
	private int patrolPointIndex;
	private float timeToWaitBeforeNextMove;
	public float delayAtPatrolPointMin = 2.0f;
	public float delayAtPatrolPointMax = 5.0f;

	public virtual Vector3 GetCurrentDestination() {
		return patrolPoints[patrolPointIndex].position;
	}

	public virtual void ChooseNextDestination() {
		patrolPointIndex++;
		// Wraps to the start, e.g. with three points the order is 0, 1, 2, 0.
		if (patrolPointIndex >= patrolPoints.GetLength(0)) {
			patrolPointIndex = 0;
		}
	}

	public virtual void UpdateMovingToNextPatrolPoint() {
		Vector3 currentDestination = GetCurrentDestination();
		// Faces the destination directly each frame, then steps forward patrolWalkSpeed units per
		// second.
		transform.forward = currentDestination - transform.position;
		transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
		// Being within 5 units counts as arrival; a wait between the min and max delays is drawn,
		// e.g. 3.4 seconds for 2 to 5.
		if ((GetCurrentDestination() - transform.position).magnitude < 5) {
			timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
			patrolBehaviorState = PatrolMoverState.WaitingForNextMove;
			PlayRandomIdleAnimation();
		}
	}

	public virtual void UpdateWaitingForNextMove() {
		timeToWaitBeforeNextMove -= Time.deltaTime;
		// Once the countdown passes zero, the next point is chosen before the state switches, so
		// movement heads to it.
		if (timeToWaitBeforeNextMove < 0) {
			ChooseNextDestination();
			patrolBehaviorState = PatrolMoverState.MovingToNextPatrolPoint;
			PlayRandomWalkAnimation();
		}
	}

	public virtual void LateUpdate() {
		// Patrol stops while a clip named death is playing.
		if (!GetComponent<Animation>().IsPlaying("death")) {
			if (patrolBehaviorState == PatrolMoverState.MovingToNextPatrolPoint)
				UpdateMovingToNextPatrolPoint();
			else if (patrolBehaviorState == PatrolMoverState.WaitingForNextMove)
				UpdateWaitingForNextMove();
		}
	}

	/// <summary>
	/// Runs 1.6 seconds after death is detected and removes EnemyDestroy.
	/// </summary>
	public virtual void ForDrawingBloodTexture() {
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>().Stop(runAnim.name);
		Destroy(EnemyDestroy);
	}

	public virtual void healthincrease() {

	}
	public virtual void Main() {
	}
}
