/*
 * Runs a passive animal that walks a loop of patrol points. Start caches the player and the
 * health-bar width, sets the clip modes and begins heading to the first point with a random walk
 * clip. Update only resizes the health bar, plays death and schedules removal at zero health, and
 * unlocks movement when the player is near. LateUpdate drives a two-state patrol: walk to the
 * current point, idle for a random delay once within 5 units, then advance to the next point with
 * wraparound. Health and flags are static and shared by every instance.
 */
using UnityEngine;

[System.Serializable]
public class StaticEnemyAIZebra : MonoBehaviour
{
	

	public GameObject Health1;
   public GUISkin guiSkin;
	public EnemyScriptActiveDeactive Activation;
	public int maxHealthBarSize = 0;

	

	
	public AnimationClip runAnim;
	public AnimationClip deathAnim;
	public AnimationClip attackAnim;

	[System.NonSerialized]
	public static int enemyHealth;
	
	public Transform player;
	public Transform model;
	
	private Transform _me;
	
	public Transform enemyForDist;
	public Transform playerForDist;
	
	public float localSpeed = 5;
	
	public float attackDist = 5;	
	public Transform checkHitByEnemy;
	public Transform playerh;
	
	float tempspeed;
	
	float time;
	
	public float x = 2;
	
	bool isZombieHit;
	bool isZombieRun;
	
	[System.NonSerialized]
	public static bool isZombieHitPlayer;
	[System.NonSerialized]
	public static bool isDrawBloodTexture;
	
	[System.NonSerialized]
	public static bool Attack_bool = true;
	[System.NonSerialized]
	public static int enemyActivationDistance = 40;
	
	[System.NonSerialized]
	public static bool healthBar;
	[System.NonSerialized]
	public static bool playerhealth;
	public GameObject EnemyDestroy;
	
	public GameObject oposite;
	public Animation anim;

	public Transform[] patrolPoints;
	public float patrolWalkSpeed = 2;
	public AnimationClip[] patrolWalkAnimationList;
	public AnimationClip[] patrolIdleAnimationList;
	private PatrolMovingState patrolBehaviorState;
	private int patrolPointIndex;
	private float timeToWaitBeforeNextMove;
	public float delayAtPatrolPointMin = 2;
	public float delayAtPatrolPointMax = 5;
	
	public void Start ()
	{
		Attack_bool = true;
		
		// The cast truncates, so a starting scale below 1 gives 0 and the bar stays at zero width.
		maxHealthBarSize = (int) Health1.transform.localScale.x;
		Health1.SetActive(true);

		
		gameObject.GetComponent<Rigidbody>().useGravity  = true;
	
		player = GameObject.Find("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
	
		
		tempspeed = localSpeed;
		
		if(!_me) _me = transform;		
		
		// The attack clip loops, while the death clip plays once and stops.
		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;						
		model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;

		patrolPointIndex = 0;
		patrolBehaviorState = PatrolMovingState.MovingToNextPatrolPoint;
		// The negative wait is replaced by a random delay on arrival, before the waiting state
		// ever reads it.
		timeToWaitBeforeNextMove = -1;
		PlayRandomWalkAnimation();
		
	}
    
	public void Update ()
	{
		
		Vector3 theScale = Health1.transform.localScale;
		// Width is max × health × 0.005: max 2 with health 200 gives 2.0, full width.
		theScale.x = maxHealthBarSize * enemyHealth * 0.005f;
		Health1.transform.localScale = theScale;
		
		
		
		if(enemyHealth <= 0)
		{
			GetComponent<Animation>().CrossFade(deathAnim.name,0.1f,PlayMode.StopAll);
			Attack_bool = false;
			
			// Queued again every frame while health stays at or below zero, until the object is
			// destroyed.
			Invoke("ForDrawingBloodTexture", 1.6f);
			return;
		}
		
		// The early return covers only Update; patrol movement runs in LateUpdate regardless.
		if(Vector3.Distance(playerForDist.position, enemyForDist.position) > enemyActivationDistance)
		{
			return;		
		}	
		else
		{
			GetComponent<Rigidbody>().constraints  = RigidbodyConstraints.FreezePositionY;
			playerhealth = true;
		}
		
		
	}	
	public void Attack()
	{
	
	}
	public void PlayRandomWalkAnimation()
	{
		// Random.Range with ints excludes the upper bound, so every clip index can be picked; the
		// list needs at least one clip.
		GetComponent<Animation>().CrossFade(
			patrolWalkAnimationList[Random.Range(0, patrolWalkAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
	}
	
	public void PlayRandomIdleAnimation()
	{
		GetComponent<Animation>().CrossFade(
			patrolIdleAnimationList[Random.Range(0, patrolIdleAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
		// The sound plays when the stored value is "True" or absent, and stops for any other
		// value.
		string SoundStatus = PlayerPrefs.GetString("Sound Status");
		if(SoundStatus == "True" ||SoundStatus == string.Empty)
		GetComponent<AudioSource>().Play();
		else
		GetComponent<AudioSource>().Stop();
	}
	
	
	/// <summary>
	/// Plays a clip at a world position on a temporary object destroyed once the clip's length has
	/// elapsed; minDistance 150 keeps full volume within 150 units.
	/// </summary>
	public void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume) 
    {
	    GameObject obj = new GameObject("Animal Hit");
	    obj.transform.position = position;
	    AudioSource source = obj.AddComponent(typeof(AudioSource)) as AudioSource;
	    source.clip = clip;
	    source.volume = volume;
	    source.minDistance = 150;
	    source.Play();
	    Destroy(obj, clip.length); 
	} 	
	public Vector3 GetCurrentDestination()
	{
		// patrolPoints needs at least one entry for this lookup to succeed.
		return patrolPoints[patrolPointIndex].position;
	}
	public void ChooseNextDestination()
	{
		++patrolPointIndex;
		// Wraps past the last point: with three points the order is 0, 1, 2, 0.
		if (patrolPointIndex >= patrolPoints.GetLength(0))
			patrolPointIndex = 0;
	}
	public void UpdateMovingToNextPatrolPoint()
	{
		Vector3 destination = GetCurrentDestination();
		// Facing snaps straight at the destination each frame, so the local-forward Translate
		// heads directly at it at patrolWalkSpeed units per second.
		transform.forward = (destination - transform.position);
		transform.Translate(Vector3.forward*patrolWalkSpeed*Time.deltaTime);
		float distance = (GetCurrentDestination() - transform.position).magnitude;
		if (distance < 5.0f)
		{
			// Float Random.Range includes both ends, so the wait lies between the min and max
			// delays, 2 to 5 s by default.
			timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
			patrolBehaviorState = PatrolMovingState.WaitingForNextMove;
			
			PlayRandomIdleAnimation();
		}
	}
	public void UpdateWaitingForNextMove()
	{
		// Counts down by frame time; once below zero the index advances and walking resumes with a
		// new random clip.
		timeToWaitBeforeNextMove -= Time.deltaTime;
		if(timeToWaitBeforeNextMove < 0.0f)
		{
			ChooseNextDestination();
			patrolBehaviorState = PatrolMovingState.MovingToNextPatrolPoint;
			PlayRandomWalkAnimation();
		}
	}
	public void LateUpdate()
	{
		// Patrol halts while a clip named "death" is playing on this object.
		if(!GetComponent<Animation>().IsPlaying("death"))
		{
			if (patrolBehaviorState == PatrolMovingState.MovingToNextPatrolPoint)
				UpdateMovingToNextPatrolPoint();
			else if (patrolBehaviorState == PatrolMovingState.WaitingForNextMove)
				UpdateWaitingForNextMove();
		}
	}
	/// <summary>
	/// Runs through Invoke 1.6 s after death to stop the attack and run clips and destroy
	/// EnemyDestroy.
	/// </summary>
	public void ForDrawingBloodTexture()
	{
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>().Stop(runAnim.name);
		Destroy(EnemyDestroy);
	}
	public void healthincrease()
	{
	}
	
	
	public void Main()
	{
	}
}
