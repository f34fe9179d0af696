/*
 * Uses Start as a coroutine to hold the splash scene for two seconds and then load Main.
 */
using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {		

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Main");		
	}
}
