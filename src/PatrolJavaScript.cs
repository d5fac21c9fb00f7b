using UnityEngine;

/// <summary>
/// Walks the enemy between its patrol points and waits 2 to 5 s at each, as the animals' own
/// patrol code does. EnemyScriptActiveDeactive switches it on beyond the activation distance.
/// </summary>
[System.Serializable]
public class PatrolJavaScript : MonoBehaviour
{
	public Transform[] patrolPoints;
	public float patrolWalkSpeed = 2.0f;
	public float delayAtPatrolPointMin = 2.0f;
	public float delayAtPatrolPointMax = 5.0f;

	private PatrolBehaviorState patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
	private int patrolPointIndex;
	private float timeToWaitBeforeNextMove;

	public virtual void Update()
	{
		if (patrolBehaviorState == PatrolBehaviorState.MovingToNextPatrolPoint)
		{
			transform.forward = patrolPoints[patrolPointIndex].position - transform.position;
			transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
			// Arrival counts within 5 units, as for the animals.
			if ((patrolPoints[patrolPointIndex].position - transform.position).magnitude < 5)
			{
				timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
				patrolBehaviorState = PatrolBehaviorState.WaitingForNextMove;
			}
		}
		else
		{
			timeToWaitBeforeNextMove -= Time.deltaTime;
			if (timeToWaitBeforeNextMove < 0)
			{
				// Wraps round, so with 3 points the index runs 0, 1, 2, 0.
				patrolPointIndex = (patrolPointIndex + 1) % patrolPoints.Length;
				patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
			}
		}
	}
}
