/*
 * Shows the loading overlay and then loads the named scene; LoadingScreen hides the overlay once
 * loading ends.
 */
using UnityEngine;

public class SceneControll : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	public static void LoadLevel(string sceneName){
		LoadingScreen.show ();
		Application.LoadLevel (sceneName);
	}
}
