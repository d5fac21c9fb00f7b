/*
 * Drives a bear enemy that chases and attacks the player when near, and plays its death once the
 * shared health runs out. Each frame, Update first rescales the health bar from the static
 * enemyHealth. It then takes one of three branches: dead, active within enemyActivationDistance,
 * or frozen out of range. When active, the bear either runs at the player through
 * FacePlayerAndMove or stops and calls Attack. Delayed steps go through Invoke by method name, so
 * ForDrawingBloodTexture, healthincrease and ZombieHitPlayer must keep those exact names.
 */
using UnityEngine;

public class StaticEnemyAIBear : MonoBehaviour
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
    /// Static, so every bear shares one health value; damage to any bear shows on all of their
    /// bars.
    /// </summary>
    public static int enemyHealth;
    public Transform player;
    public Transform model;
    private Transform _me;
    public Transform enemyForDist;
    public Transform playerForDist;
    public Transform checkHitByEnemy;
    public Transform playerh;
    /// <summary>
    /// Holds the configured localSpeed from Start, so the run speed can be restored after Update
    /// zeroes it inside attack range.
    /// </summary>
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

    public static bool Attack_bool = true;
    public static int enemyActivationDistance = 50;

    public virtual void Start()
    {
        Attack_bool = true;
        maxHealthBarSize = (int)Health1.transform.localScale.x;
        Health1.SetActive(true);
        anim = GetComponent<Animation>();
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        player = GameObject.Find("Player").transform;
        playerForDist = GameObject.FindWithTag("Player").transform;
        tempspeed = localSpeed;
        if (!_me)
            _me = transform;

        Animation modelAnimation = model.GetComponent<Animation>();
        modelAnimation[attackAnim.name].wrapMode = WrapMode.Once;
        modelAnimation[attackAnim1.name].wrapMode = WrapMode.Once;
        modelAnimation[idleAnim.name].wrapMode = WrapMode.Once;
        modelAnimation[deathAnim.name].wrapMode = WrapMode.Once;
    }

    public virtual void Update()
    {
        Vector3 healthScale = Health1.transform.localScale;
        // Width grows linearly with health: with maxHealthBarSize 2 and enemyHealth 100 the x
        // scale is 2 * 100 * 0.005 = 1, so 200 health fills the original width.
        healthScale.x = maxHealthBarSize * enemyHealth * 0.005f;
        Health1.transform.localScale = healthScale;

        Animation modelAnimation = model.GetComponent<Animation>();
        Rigidbody body = GetComponent<Rigidbody>();

        if (enemyHealth <= 0)
        {
            // This branch runs on every frame while health stays at or below zero, so the delayed
            // call is scheduled again on each of those frames.
            GetComponent<Animation>().CrossFade(deathAnim.name, 0.1f, PlayMode.StopAll);
            Attack_bool = false;
            Invoke("ForDrawingBloodTexture", 1.6f);
            return;
        }
        else if (Vector3.Distance(playerForDist.position, enemyForDist.position) <= enemyActivationDistance)
        {
            body.constraints = RigidbodyConstraints.FreezePositionY;
            playerhealth = true;

            if (Vector3.Distance(_me.position, player.position) > attackDist)
            {
                body.useGravity = true;
                if (Attack_bool)
                {
                    modelAnimation.Stop(attackAnim.name);
                    localSpeed = tempspeed;
                    isZombieHitPlayer = false;
                    FacePlayerAndMove(body);
                    modelAnimation.Play(runAnim.name);
                }
            }
            else
            {
                // Zero speed lets the later FacePlayerAndMove call keep turning the bear toward
                // the player without moving it.
                localSpeed = 0;
                if (modelAnimation.IsPlaying(deathAnim.name) || modelAnimation.IsPlaying("Death") || modelAnimation.IsPlaying("MG_Die_on_back"))
                    modelAnimation.Stop(attackAnim.name);
                if ((!modelAnimation.IsPlaying(deathAnim.name) || !modelAnimation.IsPlaying("Death")) && Attack_bool)
                    Attack();
                // Attack_bool is shared by all bears, so if any bear has cleared it, this one
                // schedules healthincrease instead of attacking.
                if (!Attack_bool)
                    Invoke("healthincrease", 1.5f);
            }
        }
        else
        {
            body.constraints = RigidbodyConstraints.FreezeAll;
            return;
        }

        body.useGravity = true;
        modelAnimation[attackAnim.name].layer = 1;
        FacePlayerAndMove(body);
        isZombieRun = false;
        // isZombieHit is never cleared in this class, so ZombieHitPlayer is scheduled at most once
        // per bear, from here or from Attack.
        if (!isZombieHit)
        {
            isZombieHit = true;
            Invoke("ZombieHitPlayer", 1.2f);
        }
    }

    private void FacePlayerAndMove(Rigidbody body)
    {
        // Turns the model part of the way toward the player each frame, at a rate of deltaTime *
        // 9, then keeps only yaw so it stays upright.
        model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
        model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
        // Converts the model's facing into a world-space step: at localSpeed 5 and a 0.02 s frame,
        // the body moves 0.1 units.
        Vector3 step = model.TransformDirection(0, 0, localSpeed);
        body.MovePosition(body.position + step * Time.deltaTime);
    }

    public virtual void ZombieHitPlayer()
    {
    }

    public virtual void Attack()
    {
        Animation modelAnimation = model.GetComponent<Animation>();
        if (modelAnimation.IsPlaying(deathAnim.name) || modelAnimation.IsPlaying("Death"))
            return;

        modelAnimation.Play(attackAnim.name);
        Rigidbody body = GetComponent<Rigidbody>();
        // Freezing all axes holds the bear still while it strikes; Update sets FreezePositionY
        // again on the next active frame.
        body.constraints = RigidbodyConstraints.FreezeAll;
        playerHealth.PlayerDie = (int)(playerHealth.PlayerDie - 0.001f);
        isDrawBloodTexture = true;
        // Layer 1 keeps the attack clip running when run is played just after it, because Play by
        // default stops only clips on the same layer.
        modelAnimation[attackAnim.name].layer = 1;
        FacePlayerAndMove(body);
        modelAnimation.Play(runAnim.name);
        isZombieRun = false;
        if (!isZombieHit)
        {
            isZombieHit = true;
            Invoke("ZombieHitPlayer", 0.5f);
        }
    }

    public virtual void ForDrawingBloodTexture()
    {
        // Runs through Invoke 1.6 s after death: stops the model's clips, destroys EnemyDestroy
        // and clears the blood flag that Attack sets.
        Animation modelAnimation = model.GetComponent<Animation>();
        modelAnimation.Stop(attackAnim.name);
        modelAnimation.Stop(runAnim.name);
        Destroy(EnemyDestroy);
        isDrawBloodTexture = false;
    }

    public virtual void healthincrease()
    {
    }

    public virtual void Main()
    {
        if (DinoTriggerAttack.Distroy_bool)
            Destroy(EnemyDestroy);
    }
}
