using UnityEngine;

/// <summary>
/// Holds still until a shot is fired, then moves between patrol points.
/// </summary>
public class RunSightOutAI : MonoBehaviour {
	public Transform[]  patrolPoint;
	public int navSpeed;
	public float baseoffset1;
	
	private NavMeshAgent navAgent;
	int destiPoint = 0;	
	// Use this for initialization
	void Start () {		
		navAgent = GetComponent<NavMeshAgent> ();
		navAgent.autoBraking = true;
		// Gun.isFired is usually false here, so the first destination is set later in Update.
		if (Gun.isFired) {			
			GoNextDestination ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// When remainingDistance is 0 with no path set yet, this starts the route on the first
		// frame after a shot.
		if (navAgent.remainingDistance == 0 && Gun.isFired) {
			GoNextDestination();
		}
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
