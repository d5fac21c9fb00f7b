/*
 * Drives a melee enemy that chases and strikes the player. Start caches the player, the starting
 * health-bar width, the restore speed and the clip wrap modes. Each frame, Update resizes the
 * health bar, plays death and schedules removal at zero health, and freezes the body while the
 * player is beyond 30 units. Within range it turns and runs at the player, or calls Attack once
 * within attackDist. Health, the attack switch and several flags are static, so every instance of
 * this class shares one copy.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StaticEnemyAIelephant : MonoBehaviour
{
	

	public GameObject Health1;
   public GUISkin guiSkin;
	public EnemyScriptActiveDeactive Activation;
	public int maxHealthBarSize = 0;

	

	public AnimationClip runAnim;
	public AnimationClip idleAnim;
	public AnimationClip deathAnim;
	public AnimationClip attackAnim;
	public AnimationClip attackAnim1;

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
	public static int enemyActivationDistance = 30;
	
	[System.NonSerialized]
	public static bool healthBar;
	[System.NonSerialized]
	public static bool playerhealth;
	public GameObject EnemyDestroy;
	
	public GameObject oposite;
	public Animation anim;

	
	public void Start ()
	{
		Attack_bool = true;
		
		// The cast truncates, so a starting scale of 1.9 gives 1, and any scale below 1 gives 0
		// and hides the bar.
		maxHealthBarSize = (int) Health1.transform.localScale.x;
		Health1.SetActive(true);

		anim = GetComponent<Animation>();
		
		gameObject.GetComponent<Rigidbody>().useGravity  = true;
	
		player = GameObject.Find("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
	
		
		// Holds the configured speed so it can be restored once the player moves out of reach.
		tempspeed = localSpeed;
		
		if(!_me) _me = transform;		
		
		// Once makes these clips stop after one play rather than loop.
		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;						
		model.GetComponent<Animation>()[attackAnim1.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;						
		model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;

		
		
	}
    public void Update ()
	{
		
		Vector3 theScale = Health1.transform.localScale;
		// Width is max × health × 0.005: with max 4 and health 50 the bar is 1.0, a quarter of
		// full width.
		theScale.x = maxHealthBarSize * enemyHealth * 0.005f;
		Health1.transform.localScale = theScale;
		
		
		
		if(enemyHealth <= 0)
		{
			GetComponent<Animation>().CrossFade(deathAnim.name,0.1f,PlayMode.StopAll);
			Attack_bool = false;
			
			// Runs every frame while health is at or below zero, so the removal call is queued
			// again each frame until destruction.
			Invoke("ForDrawingBloodTexture", 1.6f);
			return;
		}
		
		// Beyond enemyActivationDistance (30) the body is fully frozen and the rest of the frame
		// is skipped.
		if(Vector3.Distance(playerForDist.position, enemyForDist.position) > enemyActivationDistance)
		{
			GetComponent<Rigidbody>().constraints  = RigidbodyConstraints.FreezeAll ;
			return;		
		}	
		else
		{
			// In range only the Y position stays locked, so the body can move and turn on the
			// ground.
			GetComponent<Rigidbody>().constraints  = RigidbodyConstraints.FreezePositionY;
			playerhealth = true;
		}
		
		
		if(Vector3.Distance(_me.position, player.position) > attackDist)
		{
			gameObject.GetComponent<Rigidbody>().useGravity  = true;
			
			if(Attack_bool)
			{
				model.GetComponent<Animation>().Stop(attackAnim.name);
				
				
				
				localSpeed = tempspeed;
				isZombieHitPlayer = false;
				// Slerp at 9 × deltaTime turns partway toward the player each frame; clearing
				// pitch and roll keeps the model level.
				model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
				model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		
			
				
				// localSpeed is units per second along the model's facing; deltaTime scales it to
				// this frame's step.
				Vector3 forward = model.TransformDirection(0, 0, localSpeed);
				GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * Time.deltaTime);
			
				model.GetComponent<Animation>().Play(runAnim.name);
			}
			
		}
		else if(Vector3.Distance(_me.position, player.position) <= attackDist)
		{
			// With speed zero the shared move below does nothing while the player is within reach.
			localSpeed = 0;
			if(model.GetComponent<Animation>().IsPlaying(deathAnim.name) || model.GetComponent<Animation>().IsPlaying("Death")
				|| model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
			{
				model.GetComponent<Animation>().Stop(attackAnim.name);
				return;
			}
			
			if(!model.GetComponent<Animation>().IsPlaying(deathAnim.name) || !model.GetComponent<Animation>().IsPlaying("Death") )
				if(Attack_bool)
					Attack();
			
			if(!Attack_bool)
				Invoke("healthincrease", 1.5f);
		}
		else
		{
			localSpeed = tempspeed;
		}
		
		
		// Everything from here runs after either branch, turning and moving again with the current
		// localSpeed.
		gameObject.GetComponent<Rigidbody>().useGravity = true;
	
		
		model.GetComponent<Animation>()[attackAnim.name].layer = 1;
		
		
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
		model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		
		
		Vector3 forward1 = model.TransformDirection(0, 0, localSpeed);
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward1 * Time.deltaTime);
		
		isZombieRun = false;
		// isZombieHit latches here and ZombieHitPlayer clears it 1.2 s later, keeping one pending
		// call at most.
		if(!isZombieHit)
		{	
			isZombieHit = true;
			Invoke("ZombieHitPlayer", 1.2f);		
		}		
		
	}	
	public void ZombieHitPlayer()
	{
		
		
		isZombieHit = false;
	}
	
	
	public void Attack()
	{
		if(model.GetComponent<Animation>().IsPlaying(deathAnim.name) || model.GetComponent<Animation>().IsPlaying("Death"))
			return;
		
		
		model.GetComponent<Animation>().Play(attackAnim.name);
		GetComponent<Rigidbody>().constraints  = RigidbodyConstraints.FreezeAll;
		
		// Subtracting 0.001 then casting truncates toward zero, so 100 becomes 99 and 0 stays 0;
		// this repeats every frame in reach.
		playerHealth.PlayerDie = (int)(playerHealth.PlayerDie - 0.001f);
		
		isDrawBloodTexture = true;
		
		model.GetComponent<Animation>()[attackAnim.name].layer = 1;
		
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
		model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		
		
		Vector3 forward = model.TransformDirection(0, 0, localSpeed);
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * Time.deltaTime);

		
		// Play stops only clips sharing its layer, and the attack clip was set to layer 1.
		model.GetComponent<Animation>().Play(runAnim.name);
		isZombieRun = false;
		if(!isZombieHit)
		{	
			isZombieHit = true;
			Invoke("ZombieHitPlayer", 0.5f);		
		}		
		
		
	}	
	
	/// <summary>
	/// Called through Invoke 1.6 s after death: stops the attack and run clips, destroys
	/// EnemyDestroy and clears the shared blood flag.
	/// </summary>
	public void ForDrawingBloodTexture()
	{
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>().Stop(runAnim.name);
		Destroy(EnemyDestroy);
		isDrawBloodTexture = false;
		
	}
	public void healthincrease()
	{
	}
	
	
	/// <summary>
	/// Destroys EnemyDestroy when the static DinoTriggerAttack.Distroy_bool is set.
	/// </summary>
	public void Main()
	{
		if(DinoTriggerAttack.Distroy_bool)
			Destroy(EnemyDestroy);
	}
}
