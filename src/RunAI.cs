using UnityEngine;

/// <summary>
/// Flies between patrol points at speed 5 without braking.
/// </summary>
public class RunAI : MonoBehaviour {
	public Transform[]  patrolPoint;
	private NavMeshAgent navAgent;
	int destiPoint = 0;	
	// Use this for initialization
	void Start () {	
		
		navAgent = GetComponent<NavMeshAgent> ();
		navAgent.autoBraking = false;
		navAgent.speed = 5;
		GoNextDestination ();
	}
	
	// Update is called once per frame
	void Update () {
		// Moves on once within 1.5 of the point, without braking to a stop.
		if (navAgent.remainingDistance <= 1.5f) {
			GoNextDestination();
		}
	}
	void  GoNextDestination()
	{
		if (patrolPoint.Length == 0)
			return;
		
		// Set the agent to go to the currently selected destination.		
		animation.Play("fly");
		navAgent.destination = patrolPoint[destiPoint].position;								
		// Choose the next point in the array as the destination,
		// cycling to the start if necessary.
		destiPoint = (destiPoint + 1) % patrolPoint.Length;
		
	}
}
