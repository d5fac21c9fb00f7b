/*
 * Controls a hippo enemy that chases the player inside an activation radius and attacks at close
 * range. Update first redraws the health bar from the shared static health and then takes one
 * branch: death, which plays the death clip and schedules destruction; chasing when the player is
 * farther than attackDist; attacking when within it; or freezing the body when the player is out
 * of range. After chasing or attacking, the end of Update turns the model toward the player again
 * and schedules the hit cooldown reset. Attack lowers playerHealth.PlayerDie and sets the static
 * blood-texture flag, which ForDrawingBloodTexture clears.
 */
using UnityEngine;
[System.Serializable]
public class StaticEnemyAIHippo : MonoBehaviour
{
    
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
    /// Static, so every hippo shares one health value; Update sizes the bar from it and treats 0 or
    /// less as death.
    /// </summary>
    public static int enemyHealth = 0;

    public Transform player;
    public Transform model;
    private Transform _me;
    public Transform enemyForDist, playerForDist;
    public Transform checkHitByEnemy;
    public Transform playerh;

    private float tempspeed;
    public float localSpeed = 5.0f;
    public float attackDist = 5;
    private float time;
    public float x = 2.0f;

    private bool isZombieHit;
    private bool isZombieRun;
    public static bool isZombieHitPlayer = false;
    public static bool isDrawBloodTexture = false;

    /// <summary>
    /// Static gate for chasing and attacking: Start sets it true and death sets it false, so one
    /// death turns attacking off for every hippo until a Start sets it back.
    /// </summary>
    public static bool Attack_bool = true;
    
    public static int enemyActivationDistance = 40;
    public static bool healthBar = false;
    public static bool playerhealth = false;

    public GameObject EnemyDestroy;

    public  GameObject oposite;

    public Animation anim;
public virtual void  Start ()
	{
	   Attack_bool = true;
        // Truncates the bar's starting x scale to an int, so 1.8 becomes 1; Update scales the bar
        // from this value.
        maxHealthBarSize = (int)Health1.transform.localScale.x; 
        Health1.SetActive(true);

        anim = GetComponent<Animation>();
	gameObject.GetComponent<Rigidbody>().useGravity=true;
	
	player = GameObject.Find("Player").transform;
	playerForDist = GameObject.FindWithTag("Player").transform;

	tempspeed = localSpeed;
	
	

	if (!_me)
		_me = transform;

    // Once-wrapped clips stop after a single play rather than looping.
    model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[attackAnim1.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
	
}

public virtual void  Update ()
	{
            Vector3 scale = Health1.transform.localScale;
            // With maxHealthBarSize 4 and a health of 150, the width is 4 * 150 * 0.005 = 3.
            scale.x = maxHealthBarSize * enemyHealth * 0.005f;
            Health1.transform.localScale = scale;	
			
	if(enemyHealth<=0)
	{   
		  
            GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f ,PlayMode.StopAll);  
			Attack_bool = false;
            // Returning here skips chasing, attacking and the steps at the end of Update, so a
            // dead hippo stops moving while ForDrawingBloodTexture waits its 1.6 seconds.
            Invoke("ForDrawingBloodTexture", 1.6f);
            return;
        }
    else if (Vector3.Distance(playerForDist.position,enemyForDist.position) <= enemyActivationDistance)
    {
      
        // Locks vertical position while active; out of range, the later else branch freezes every
        // axis and rotation instead.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
        playerhealth = true;

 
if (Vector3.Distance(_me.position, player.position) > attackDist)
	    {
			
			

            gameObject.GetComponent<Rigidbody>().useGravity = true;
			
            if (Attack_bool)
            {
                model.GetComponent<Animation>().Stop(attackAnim.name);
                localSpeed = tempspeed;
              
                isZombieHitPlayer = false;

                // Slerp at Time.deltaTime * 9 eases the turn toward the player; zeroing x and z on
                // the next line keeps the hippo upright, turning only about the vertical axis.
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);

                // The model's forward direction scaled by localSpeed; multiplied by Time.deltaTime
                // below, it moves 5 units per second at the default speed.
                Vector3 moveDirection = model.TransformDirection(0, 0, localSpeed);

                GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection * Time.deltaTime);
                model.GetComponent<Animation>().Play(runAnim.name);
               

            }

		

			}

		

	

    else if (Vector3.Distance(_me.position, player.position) <= attackDist)
	    {
	    	
	    	
			
			// Zero speed keeps the movement at the end of Update and the MovePosition in Attack
			// from moving the hippo while it attacks.
			localSpeed=0;

		    

			if((model.GetComponent<Animation>().IsPlaying(deathAnim.name)||model.GetComponent<Animation>().IsPlaying("Death")||model.GetComponent<Animation>().IsPlaying("MG_Die_on_back")))
     {
	model.GetComponent<Animation>().Stop(attackAnim.name);
	
			 }
			
				    // Attack is tried unless the deathAnim clip and a clip named "Death" are both
				    // playing; Attack itself returns early if either one is playing.
				    if(!model.GetComponent<Animation>().IsPlaying(deathAnim.name)||!model.GetComponent<Animation>().IsPlaying("Death"))
	    {
	    	if(Attack_bool)
			      Attack();
	    }
	    // When attacking is switched off, schedules healthincrease for 1.5 seconds later.
	    if(!Attack_bool)
	    	Invoke("healthincrease",1.5f);
			
			 			
           
	 }
		  		  
       
		
		
  else
       {
			localSpeed = tempspeed;							
		  
	    }

	    }

        else
        {
          // Out of range the body is frozen in place and the steps at the end of Update are
          // skipped.
          GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
          return;
        }


		   // Runs every frame while the hippo is alive and within its activation distance. The model
		   // turns to face the player and moves by localSpeed, which stays 0 while within attackDist.
		   gameObject.GetComponent<Rigidbody>().useGravity=true;
		    
		    model.GetComponent<Animation>()[attackAnim.name].layer = 1;
            model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
            model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
            Vector3 moveDirection1 = model.TransformDirection(0, 0, localSpeed);
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection1 * Time.deltaTime);
            isZombieRun = false;
            if (!isZombieHit)
            {
                isZombieHit = true;
                // ZombieHitPlayer clears isZombieHit, so at most one call is pending at a time.
                Invoke("ZombieHitPlayer", 1.2f);
            }

    }
	
	
    public virtual void ZombieHitPlayer()
    {
        isZombieHit = false;
    }

    public virtual void Attack()
    {
       
        if ((model.GetComponent<Animation>().IsPlaying(deathAnim.name)||model.GetComponent<Animation>().IsPlaying("Death"))) return;

        model.GetComponent<Animation>().Play(attackAnim.name);
		
	    // Freezing all constraints holds the hippo in place while the attack clip plays.
	    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		// The int cast truncates toward zero, so a whole value of 100 becomes 99.999 and then 99,
		// while a value of 0 stays 0.
		playerHealth.PlayerDie= (int)(playerHealth.PlayerDie - (0.001f));
	   
	 
        isDrawBloodTexture = true;



        // Play stops only clips on the same layer by default; attackAnim is moved to layer 1
        // before runAnim is played.
        model.GetComponent<Animation>()[attackAnim.name].layer = 1;
        model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
        model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);

        Vector3 moveDirection = model.TransformDirection(0, 0, localSpeed);

        GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection * Time.deltaTime);
        model.GetComponent<Animation>().Play(runAnim.name);
        isZombieRun = false;

		
		
        if (!isZombieHit)
        {
            isZombieHit = true;

            Invoke("ZombieHitPlayer", 0.5f);

        }

    }
	
 public virtual void  ForDrawingBloodTexture (){
      model.GetComponent<Animation>().Stop(attackAnim.name);
      model.GetComponent<Animation>().Stop(runAnim.name);
	 Destroy(EnemyDestroy);
	  // Clears the shared flag that Attack set.
	  isDrawBloodTexture = false;


	}
	
	public virtual void healthincrease()
	{
	
		      
    }
    public virtual void Main()
	{
	// Destroys the enemy object whenever the static DinoTriggerAttack.Distroy_bool flag is set.
	if(DinoTriggerAttack.Distroy_bool){
		Destroy(EnemyDestroy);
	}
	
	}
}
