using UnityEngine;

/// <summary>
/// Loops through patrolPoint and switches to flying at navSpeed once any shot is fired.
/// </summary>
public class PatrolAgent : MonoBehaviour {

	public Transform[] patrolPoint;
	private NavMeshAgent navAgent;
	public float baseoffset1;
	public int navSpeed;
	int destiPoint = 0;	
	// Use this for initialization
	void Start () {
		
		navAgent = GetComponent<NavMeshAgent> ();
		navAgent.autoBraking = true;
		GoNextDestination ();
	}
	
	// Update is called once per frame
	void Update () {
		// An exact 0 fires only when the agent is fully at the stop; autoBraking makes it
		// decelerate to that point.
		if (navAgent.remainingDistance == 0) {
			GoNextDestination();
		}
		// Reapplied every frame while the condition holds, which restarts the fly animation each
		// time.
		if (Gun.isFired && !GetComponent<Status>().isHit) {			
			animation.Play("fly");
			navAgent.baseOffset = baseoffset1;
			navAgent.speed = navSpeed;			
			navAgent.autoRepath = true;
		}
	}
	void  GoNextDestination()
	{
		if (patrolPoint.Length == 0)
			return;
		
		// Set the agent to go to the currently selected destination.
		navAgent.destination = patrolPoint[destiPoint].position;
		
		// Choose the next point in the array as the destination,
		// cycling to the start if necessary.
		destiPoint = (destiPoint + 1) % patrolPoint.Length;		
	}
}
