/*
 * Runs a lion enemy that stays frozen until the player enters its activation radius, then chases
 * the player and attacks once close enough. Each Update rescales the health bar from the static
 * enemyHealth shared by every lion. It then either plays the death clip and schedules cleanup,
 * chases while the player is beyond attackDist, or attacks within it, stopping the lion and
 * lowering playerHealth.PlayerDie. Chasing and attacking both fall through to a final step that
 * turns the lion toward the player and schedules a hit reset. Static flags such as Attack_bool and
 * isDrawBloodTexture are shared by every lion instance.
 */
using UnityEngine;
[System.Serializable]
public class StaticEnemyAILion : MonoBehaviour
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
    /// Shared by all lions because it is static; a value of 0 or less sends every lion into its
    /// death branch.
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
    /// Start sets this true and death sets it false; being static, it gates chasing and attacking
    /// for every lion at once.
    /// </summary>
    public static bool Attack_bool = true;

    public static int enemyActivationDistance = 40;
    
    public static bool healthBar = false;

    public static bool playerhealth = false;

    public GameObject EnemyDestroy;

    public  GameObject oposite;

    public Animation anim;
public virtual void  Start (){
	   Attack_bool = true;
	   
        // Casting to int drops the fraction of the bar's starting scale, so 3.6 becomes 3; Update
        // builds the bar width from this value.
        maxHealthBarSize = (int)Health1.transform.localScale.x; 
        Health1.SetActive(true);

        anim = GetComponent<Animation>();
	gameObject.GetComponent<Rigidbody>().useGravity=true;
	
	player = GameObject.Find("Player").transform;
	playerForDist = GameObject.FindWithTag("Player").transform;

	tempspeed = localSpeed;

	if (!_me)
		_me = transform;
    // These clips are set to stop after one play instead of repeating.
    model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[attackAnim1.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
	
}

public virtual void  Update (){
	
            Vector3 scale = Health1.transform.localScale;
            // For maxHealthBarSize 3, a health of 100 gives 3 * 100 * 0.005 = 1.5, and a health of
            // 200 gives 3.
            scale.x = maxHealthBarSize * enemyHealth * 0.005f;
            Health1.transform.localScale = scale;	
	
	
	if(enemyHealth<=0)
	{   
		   
            GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f ,PlayMode.StopAll);  
			Attack_bool = false;
            Invoke("ForDrawingBloodTexture", 1.6f);
            // The early return leaves the lion still while the death clip runs and
            // ForDrawingBloodTexture is pending.
            return;
		}
    else if (Vector3.Distance(playerForDist.position,enemyForDist.position) <= enemyActivationDistance)
    {
        // An active lion is held at its current height; out of range, the else branch below
        // freezes it fully.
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

                // Turns gradually toward the player at a rate of 9 times the frame time; the euler
                // reset on the next line removes any tilt, leaving only the heading.
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);

                // Forward along the model at localSpeed; with the default speed of 5 and a
                // 0.02-second frame, MovePosition shifts the lion 0.1 units.
                Vector3 moveDirection = model.TransformDirection(0, 0, localSpeed);

                GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection * Time.deltaTime);
                model.GetComponent<Animation>().Play(runAnim.name);
               

            }

		

			}

		

	

    else if (Vector3.Distance(_me.position, player.position) <= attackDist)
	    {
	    	
			
			// A speed of 0 stops every later move this frame, including those in Attack and at the
			// end of Update.
			localSpeed=0;
			

			if((model.GetComponent<Animation>().IsPlaying(deathAnim.name)||model.GetComponent<Animation>().IsPlaying("Death")||model.GetComponent<Animation>().IsPlaying("MG_Die_on_back")))
     {
	model.GetComponent<Animation>().Stop(attackAnim.name);
	
			 }
				    // True unless both the deathAnim clip and a clip named "Death" are playing;
				    // Attack then returns if either one is playing.
				    if(!model.GetComponent<Animation>().IsPlaying(deathAnim.name)||!model.GetComponent<Animation>().IsPlaying("Death"))
	    {
	    	if(Attack_bool)
			      Attack();
	    }
	    // Once attacking is disabled, queues healthincrease for 1.5 seconds later.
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
          // Beyond the activation distance all motion is frozen and the rest of Update is skipped.
          GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
          return;
        }
			
		
		   // Runs every frame while the lion is alive and within its activation distance: it faces
		   // the player and moves by localSpeed, which is 0 while within attackDist.
		   gameObject.GetComponent<Rigidbody>().useGravity=true;
		    
		    model.GetComponent<Animation>()[attackAnim.name].layer = 1;
            model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
            model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
            Vector3 moveDirection1 = model.TransformDirection(0, 0, localSpeed);
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + moveDirection1 * Time.deltaTime);
            isZombieRun = false;
            // ZombieHitPlayer does not reset isZombieHit in this class, so the flag stays true
            // once set and this call is scheduled only on the first frame that reaches it.
            if (!isZombieHit)
            {
                isZombieHit = true;
                Invoke("ZombieHitPlayer", 1.2f);
            }

    }
	
	
    public virtual void  ZombieHitPlayer (){
    }

    public virtual void Attack()
    {
        if ((model.GetComponent<Animation>().IsPlaying(deathAnim.name)||model.GetComponent<Animation>().IsPlaying("Death"))) return;

        model.GetComponent<Animation>().Play(attackAnim.name);
	    // Locks every axis so the lion stays put while the attack clip plays.
	    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		// Truncating toward zero after subtracting 0.001 lowers a whole value by one, so 50
		// becomes 49, and leaves 0 unchanged.
		playerHealth.PlayerDie= (int)(playerHealth.PlayerDie - (0.001f));
	 
        isDrawBloodTexture = true;

        // Puts the attack clip on layer 1 before runAnim is played, since Play by default stops
        // only clips on the same layer.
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
	 // Resets the shared blood-texture flag that Attack raised.
	 isDrawBloodTexture = false;


	}
	

	public virtual void healthincrease(){
	
		      
}
public virtual void Main(){
	// Destroys the enemy object when the static DinoTriggerAttack.Distroy_bool flag is set.
	if(DinoTriggerAttack.Distroy_bool){
		
		
		
		Destroy(EnemyDestroy);
	
	
		
		
	}
	
	
	
	}
	
	}
