/*
 * Walks an enemy between randomly picked NavMesh targets; on arrival it faces the object named
 * Player, plays its shooting animation and fires, lowering EnemyCounter.PowerWidth at a limited
 * rate. The static attack flag, shared by all instances, decides whether arrival means firing or
 * only showing effects.
 */
using UnityEngine;

public class enemyController : MonoBehaviour {

	public GameObject enemyMesh;
	public GameObject sparkGun;
    private NavMeshAgent agent;
	public GameObject[] agentDesitnationTarget;
    private float currentTime;
    private float enemyCurrentTime;
    private float destinationChangeRate = 10;
    private float enemyFireRate = 0.8f;
    private float enemy_FireRate = 0.8f;
    public float timer;
	public int conter;
	public GameObject bloodEffect;
    /// <summary>
    /// Shared by every instance; each Start sets it true.
    /// </summary>
    public static bool attack;
	public AudioClip soliderFiring;

    void Start () {

        currentTime = Time.time;
        enemyCurrentTime = Time.time;
        agent = GetComponent<NavMeshAgent>();
		// Integer Random.Range excludes its upper bound, so only index 0 or 1 is picked.
		agent.SetDestination(agentDesitnationTarget[Random.Range(0,2)].transform.position);
		attack=true;
    }
	
	void Update () {
	
		if(attack)
		{
		if (agent.remainingDistance == 0)
		       {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(GameObject.Find("Player").transform.position - transform.position), Time.deltaTime * 3f);
		     	enemyMesh.animation.Play("MG_TwoHhands_shooting_staying");
                fireAtPlayer();
                // Example: currentTime 5 gives a new target once Time.time passes 15, checked only
                // while arrived.
                if (Time.time > currentTime + destinationChangeRate)
                {
                    currentTime = Time.time;
					agent.SetDestination(agentDesitnationTarget[Random.Range(0,2)].transform.position);
				
                }
		}
		else
		{
			if(enemyMesh.animation.IsPlaying("MG_TwoHhands_shooting_staying"))
			{
				enemyMesh.animation.Play("MG_run");
			}
			sparkGun.SetActive(false);	
			bloodEffect.SetActive(false);	
		}
	 }
		else
		{
			if (agent.remainingDistance == 0)
			{
						enemyMesh.animation.Play("MG_TwoHhands_shooting_staying");
					sparkGun.SetActive(true);
			bloodEffect.SetActive(true);	
			}
			
				else
				{
					
			enemyMesh.animation.Play("MG_run");
			sparkGun.SetActive(false);	
					bloodEffect.SetActive(false);
					
				}
		}
	
	}

    void fireAtPlayer()
    {
		bloodEffect.SetActive(true);	
        sparkGun.SetActive(true);
        // With enemyFireRate 0.8, a shot at 2.0 allows the next after 2.8; each shot takes 3 from
        // PowerWidth.
        if (Time.time > enemyCurrentTime + enemyFireRate)
        {
            
            enemyCurrentTime = Time.time;
            EnemyCounter.PowerWidth = EnemyCounter.PowerWidth - 3;
			audio.PlayOneShot(soliderFiring);
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.forward, out hit))
            {
                Debug.DrawLine(transform.position, hit.point, Color.green);
            }
			else
			{
		
				// A miss hides the effects only until the next arrived frame, since fireAtPlayer
				// turns them back on first.
				bloodEffect.SetActive(false);	
				sparkGun.SetActive(false);	
			}
        }
		
    }
}
