/*
 * Patrols a fox between waypoints with random pauses and removes it once the health shared by all
 * foxes reaches zero. Movement lives in LateUpdate, which switches between walking toward the
 * current patrol point and counting down a pause. Update handles the health bar width, the death
 * crossfade with delayed removal, and loosening the Rigidbody to a Y-only lock when the player
 * comes close. Start sets the first waypoint, the walking state and a random walk clip. The patrol
 * and clip arrays must be non-empty, or indexing them fails.
 */
using UnityEngine;

public class StaticEnemyAIFox : MonoBehaviour
{
    public GameObject Health1;
    public GUISkin guiSkin;
    public EnemyScriptActiveDeactive Activation;
    public int maxHealthBarSize;
    public AnimationClip runAnim;
    public AnimationClip deathAnim;
    public AnimationClip attackAnim;
    /// <summary>
    /// Static: one value for all foxes, read by each fox's health bar and death check.
    /// </summary>
    public static int enemyHealth;
    public Transform player;
    public Transform model;
    private Transform _me;
    public Transform enemyForDist;
    public Transform playerForDist;
    public Transform checkHitByEnemy;
    public Transform playerh;
    private float tempspeed;
    public float localSpeed = 5f;
    public float attackDist = 5f;
    private float time;
    public float x = 2f;
    private bool isZombieHit;
    private bool isZombieRun;
    public static bool isZombieHitPlayer;
    public static bool isDrawBloodTexture;
    public static bool healthBar;
    public static bool playerhealth;
    public GameObject EnemyDestroy;
    public GameObject oposite;
    public Animation anim;
    public Transform[] patrolPoints;
    public float patrolWalkSpeed = 2f;
    public AnimationClip[] patrolWalkAnimationList;
    public AnimationClip[] patrolIdleAnimationList;
    /// <summary>
    /// Current patrol step; LateUpdate dispatches on it every frame.
    /// </summary>
    private PatrolMovedState patrolBehaviorState;
    private int patrolPointIndex;
    private float timeToWaitBeforeNextMove;
    public float delayAtPatrolPointMin = 2f;
    public float delayAtPatrolPointMax = 5f;

    public static bool Attack_bool = true;
    public static int enemyActivationDistance = 30;

    public virtual void Start()
    {
        Attack_bool = true;
        maxHealthBarSize = (int)Health1.transform.localScale.x;
        Health1.SetActive(true);
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        player = GameObject.Find("Player").transform;
        playerForDist = GameObject.FindWithTag("Player").transform;
        tempspeed = localSpeed;
        if (!_me)
            _me = transform;

        Animation modelAnimation = model.GetComponent<Animation>();
        // Loop makes the attack clip repeat until something stops it, while the death clip plays
        // once and ends.
        modelAnimation[attackAnim.name].wrapMode = WrapMode.Loop;
        modelAnimation[deathAnim.name].wrapMode = WrapMode.Once;

        patrolPointIndex = 0;
        patrolBehaviorState = PatrolMovedState.MovingToNextPatrolPoint;
        // Below zero means no pause is running yet; arrival at a point replaces it with a random
        // delay.
        timeToWaitBeforeNextMove = -1f;
        PlayRandomWalkAnimation();
    }

    public virtual void Update()
    {
        Vector3 healthScale = Health1.transform.localScale;
        // Scale follows health linearly: maxHealthBarSize 3 and health 50 give 3 * 50 * 0.005 =
        // 0.75.
        healthScale.x = maxHealthBarSize * enemyHealth * 0.005f;
        Health1.transform.localScale = healthScale;

        if (enemyHealth <= 0)
        {
            GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f, PlayMode.StopAll);
            Attack_bool = false;
            // While health stays at or below zero this runs each frame, so ForDrawingBloodTexture
            // is scheduled again on every such frame.
            Invoke("ForDrawingBloodTexture", 1.6f);
        }
        else if (Vector3.Distance(playerForDist.position, enemyForDist.position) <= enemyActivationDistance)
        {
            // Only vertical movement is locked here, so the body can still move across the ground
            // while the player is near.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            playerhealth = true;
        }
    }

    public virtual void Attack()
    {
    }

    public virtual void PlayRandomWalkAnimation()
    {
        // The upper bound of the int Random.Range is exclusive, so the index always falls inside
        // the list.
        AnimationClip clip = patrolWalkAnimationList[Random.Range(0, patrolWalkAnimationList.Length)];
        GetComponent<Animation>().CrossFade(clip.name, 0.2f, PlayMode.StopAll);
    }

    public virtual void PlayRandomIdleAnimation()
    {
        GetComponent<Animation>().CrossFade(patrolIdleAnimationList[Random.Range(0, patrolIdleAnimationList.Length)].name, 0.2f, PlayMode.StopAll);
        string soundStatus = PlayerPrefs.GetString("Sound Status");
        // The idle sound follows the saved setting: "True" or an empty value plays it, and
        // anything else stops it.
        if (soundStatus == "True" || soundStatus == string.Empty)
            GetComponent<AudioSource>().Play();
        else
            GetComponent<AudioSource>().Stop();
    }

    public virtual void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume)
    {
        GameObject hitSound = new GameObject("Animal Hit");
        hitSound.transform.position = position;
        AudioSource source = hitSound.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        // Keeps the hit sound at full volume out to 150 units; the object removes itself once the
        // clip has had time to finish.
        source.minDistance = 150f;
        source.Play();
        Destroy(hitSound, clip.length);
    }

    public virtual Vector3 GetCurrentDestination()
    {
        return patrolPoints[patrolPointIndex].position;
    }

    public virtual void ChooseNextDestination()
    {
        patrolPointIndex++;
        // Going past the last point resets the index to the first, so the fox cycles through the
        // points forever.
        if (patrolPointIndex >= patrolPoints.Length)
            patrolPointIndex = 0;
    }

    public virtual void UpdateMovingToNextPatrolPoint()
    {
        Vector3 destination = GetCurrentDestination();
        // Facing is set directly each frame with no smoothing, and the local-space Translate moves
        // the fox along it.
        transform.forward = destination - transform.position;
        transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
        // Arrival counts once the fox is within 5 units, which switches it to idling with a fresh
        // pause.
        if ((GetCurrentDestination() - transform.position).magnitude < 5)
        {
            timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
            patrolBehaviorState = PatrolMovedState.WaitingForNextMove;
            PlayRandomIdleAnimation();
        }
    }

    public virtual void UpdateWaitingForNextMove()
    {
        // Subtracts the frame time from the pause; once it goes negative, the next point is chosen
        // and walking resumes.
        timeToWaitBeforeNextMove -= Time.deltaTime;
        if (timeToWaitBeforeNextMove < 0)
        {
            ChooseNextDestination();
            patrolBehaviorState = PatrolMovedState.MovingToNextPatrolPoint;
            PlayRandomWalkAnimation();
        }
    }

    public virtual void LateUpdate()
    {
        // While a clip named "death" plays on this object, the patrol is skipped entirely.
        if (GetComponent<Animation>().IsPlaying("death"))
            return;

        if (patrolBehaviorState == PatrolMovedState.MovingToNextPatrolPoint)
            UpdateMovingToNextPatrolPoint();
        else if (patrolBehaviorState == PatrolMovedState.WaitingForNextMove)
            UpdateWaitingForNextMove();
    }

    public virtual void ForDrawingBloodTexture()
    {
        // Runs through Invoke after death, stopping the model's clips before EnemyDestroy is
        // destroyed.
        Animation modelAnimation = model.GetComponent<Animation>();
        modelAnimation.Stop(attackAnim.name);
        modelAnimation.Stop(runAnim.name);
        Destroy(EnemyDestroy);
    }

    public virtual void healthincrease()
    {
    }

    public virtual void Main()
    {
    }
}
