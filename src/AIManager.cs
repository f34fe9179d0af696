using UnityEngine;

public class AIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		GetComponent<RunSightOutAI>().enabled=false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once Gun.isFired is true, patrol gives way to RunSightOutAI.
		if(Gun.isFired==true)
		{
			GetComponent<RunSightOutAI>().enabled=true;
			GetComponent<PatrolAgent>().enabled=false;
		}
	}
}
