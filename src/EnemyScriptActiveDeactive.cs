/*
 * Each frame, switches an enemy between its patrol script and its lion AI script, based on its
 * distance to the object tagged Player found at start.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScriptActiveDeactive : MonoBehaviour
{

	public PatrolJavaScript patrolScript;
	public StaticEnemyAILion AIscript;
	public GameObject cylinder;
	public Transform player;
	public Transform enemy;

	public float ZombiActivation = 20;

	// Use this for initialization
	public virtual void Start()
	{
		player = GameObject.FindWithTag("Player").transform;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// The test is inclusive: at exactly the activation distance, the enemy counts as in range
		// and the AI takes over.
		if (!(Vector3.Distance(enemy.position, player.position) > StaticEnemyAILion.enemyActivationDistance))
		{
			patrolScript.enabled = false;
			AIscript.enabled = true;
			cylinder.SetActive(true);
		}
		else
		{
			patrolScript.enabled = true;
			AIscript.enabled = false;
			cylinder.SetActive(false);
		}
	}
}
