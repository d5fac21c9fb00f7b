/*
 * Drives a goat enemy that walks between patrol points and shows a health bar that shrinks as a
 * shared static health value drops. Start finds the player, makes the attack and death clips play
 * once, and starts walking toward the first patrol point. LateUpdate then alternates between
 * moving to the current point and idling there for a random delay, switching the walk and idle
 * clips at each change. Update resizes the health bar, starts the death clip and schedules removal
 * once health reaches 0, and otherwise locks vertical movement when the player comes near. The
 * health and attack flags are static, so every goat shares them.
 */
using UnityEngine;
[System.Serializable]
public class StaticEnemyAIGoat : MonoBehaviour
{
    public GameObject Health1;

    public GUISkin guiSkin;

    public EnemyScriptActiveDeactive Activation; 

    public int maxHealthBarSize;

    public AnimationClip runAnim;
    public AnimationClip deathAnim;
    public AnimationClip attackAnim;

    
    /// <summary>
    /// Static, so one health value is shared by every instance of this class; Update reads it each
    /// frame both to size the bar and to detect death.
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

	public static bool Attack_bool = true;

    public static int enemyActivationDistance = 40;
    
    public static bool healthBar = false;

    public static bool playerhealth = false;

    public GameObject EnemyDestroy;

    public  GameObject oposite;

    public Animation anim;

    public Transform[] patrolPoints;
    public float patrolWalkSpeed = 2.0f;
    public AnimationClip[] patrolWalkAnimationList;
    public AnimationClip[] patrolIdleAnimationList;
    private PatrolMOState patrolBehaviorState;
    private int patrolPointIndex;
    private float timeToWaitBeforeNextMove;
    public float delayAtPatrolPointMin = 2.0f;
    public float delayAtPatrolPointMax = 5.0f;

public virtual void  Start (){
    Attack_bool = true;
	   
        // The int cast truncates the bar's starting width, so 2.7 becomes 2; Update scales the bar
        // from this value.
        maxHealthBarSize = (int)Health1.transform.localScale.x; 
        Health1.SetActive(true);

	gameObject.GetComponent<Rigidbody>().useGravity=true;
	
	player = GameObject.Find("Player").transform;
	playerForDist = GameObject.FindWithTag("Player").transform;

	tempspeed = localSpeed;

	if (!_me)
		_me = transform;

    // WrapMode.Once makes these clips stop after a single play instead of looping.
    model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
    model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
	
        // Index 0 and the moving state make the first LateUpdate head for patrolPoints[0]; the -1
        // wait is replaced before it is ever counted down.
        patrolPointIndex = 0; patrolBehaviorState = PatrolMOState.MovingToNextPatrolPoint; timeToWaitBeforeNextMove = -1;
        PlayRandomWalkAnimation();
}

public virtual void  Update (){
	
            Vector3 scale = Health1.transform.localScale;
            // Width is maxHealthBarSize * enemyHealth * 0.005, so with maxHealthBarSize 2 a health
            // of 200 gives 2.0 and a health of 100 gives 1.0; a health of 0 gives width 0.
            scale.x = maxHealthBarSize * enemyHealth * 0.005f;
            Health1.transform.localScale = scale;	

	if(enemyHealth<=0)
	{   
		  
            GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f ,PlayMode.StopAll);  
			Attack_bool = false;
            // Invoke calls ForDrawingBloodTexture by name 1.6 seconds later, which leaves time for
            // the death clip to play.
            Invoke("ForDrawingBloodTexture", 1.6f);
        }
    else if (Vector3.Distance(playerForDist.position,enemyForDist.position) > enemyActivationDistance)
    {
        

    }

    else
    {
        // Within enemyActivationDistance the body can no longer move vertically; beyond that
        // distance Update changes nothing.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
        playerhealth = true;


    }

}
public virtual void Attack (){
	
	
	 
}

 public virtual void PlayRandomWalkAnimation()
 {GetComponent<Animation>().CrossFade(patrolWalkAnimationList[Random.Range(0, patrolWalkAnimationList.GetLength(0))].name, 0.2f,PlayMode.StopAll);
 }
 public virtual void PlayRandomIdleAnimation()
 {string soundStatus=PlayerPrefs.GetString("Sound Status");
GetComponent<Animation>().CrossFade(patrolIdleAnimationList[Random.Range(0, patrolIdleAnimationList.GetLength(0))].name, 0.2f,PlayMode.StopAll);
// PlayerPrefs.GetString returns an empty string for an unset key, so sound plays unless the
// setting holds some other value.
if(soundStatus=="True" || soundStatus==string.Empty){
	  	GetComponent<AudioSource>().Play();
}
else{GetComponent<AudioSource>().Stop();}
 }
	public virtual void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume) {
    GameObject audioGameObject = new GameObject("Animal Hit");
    audioGameObject.transform.position = position;
    AudioSource audioSource = (AudioSource) audioGameObject.AddComponent(typeof(AudioSource));
    audioSource.clip = clip;
    audioSource.volume = volume;
    // Within 150 units of the listener the sound plays at full volume.
    audioSource.minDistance = 150;
    audioSource.Play();
    // The temporary object is removed once the clip has had time to finish.
    Destroy (audioGameObject, clip.length);
	}
	 public virtual Vector3 GetCurrentDestination()
    {
        return patrolPoints[patrolPointIndex].position;
    }
	public virtual void ChooseNextDestination()
    {
        patrolPointIndex++;
        // Wraps around, so with three patrol points the index runs 0, 1, 2, 0.
        if (patrolPointIndex >= patrolPoints.GetLength(0)) patrolPointIndex = 0;
    }
	  public virtual void UpdateMovingToNextPatrolPoint()
    {
        Vector3 currentDestination = GetCurrentDestination();
        // Points the goat straight at the destination, including any height difference, so the
        // local-forward Translate moves it toward that point.
        transform.forward = currentDestination - transform.position;
        transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
		

        // Arrival means being within 5 units, so a point closer than that to the previous one is
        // reached almost at once.
        if ((GetCurrentDestination() - transform.position).magnitude < 5.0f)
        {
			
			
      
            // The float overload of Random.Range includes both bounds, so the wait lies between
            // the minimum and maximum delays.
            timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
            patrolBehaviorState = PatrolMOState.WaitingForNextMove;
            PlayRandomIdleAnimation();
           

        }

    }
	public virtual void UpdateWaitingForNextMove()
    {
        timeToWaitBeforeNextMove -= Time.deltaTime;
		

        // With a 3-second wait at 60 frames per second this fires after about 180 frames.
        if (timeToWaitBeforeNextMove < 0)
        {
            ChooseNextDestination();
            patrolBehaviorState = PatrolMOState.MovingToNextPatrolPoint;
            PlayRandomWalkAnimation();
        }

    }
    
    public virtual void  LateUpdate (){
		// Patrolling pauses while a clip named "death" plays on this object's Animation component.
		if (!(GetComponent<Animation>().IsPlaying("death")))
        {
	if (patrolBehaviorState == PatrolMOState.MovingToNextPatrolPoint)
            UpdateMovingToNextPatrolPoint();
        else if (patrolBehaviorState == PatrolMOState.WaitingForNextMove)
            UpdateWaitingForNextMove();

	
} 

	}

  
  public virtual void  ForDrawingBloodTexture (){
      model.GetComponent<Animation>().Stop(attackAnim.name);
      model.GetComponent<Animation>().Stop(runAnim.name);
      Destroy(EnemyDestroy);

	}
	public virtual void healthincrease(){
	
		      
}
public virtual void Main(){
	
	}
}
