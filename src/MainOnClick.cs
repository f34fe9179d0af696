/*
 * Handles main-menu clicks by the clicked object's name: starting play, opening a store page,
 * toggling a sound preference and running an exit confirmation. Start shows whichever sound icon
 * matches the stored preference.
 */
using UnityEngine;

public class MainOnClick : MonoBehaviour {
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject exitPanel, menuPanel;
	GameObject controll;
	
	private HeyzapAdding heyzObj;
	
	// Use this for initialization
	void Start () {

		controll = GameObject.Find ("Controll");
		// Requires an object named Controll that carries this component; otherwise btn_exit has
		// nothing to call.
		heyzObj = controll.GetComponent<HeyzapAdding> ();
		// This reads the lowercase sound key. PlayerPrefs keys are case-sensitive, so it is
		// separate from the Sound key used by MenuScript and LevelScript.
		if (PlayerPrefs.GetInt ("sound") == 1) {
			soundOff.SetActive (true);
			soundOn.SetActive (false);
		} else {
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}

	}
	void OnClick(){
		
		if (gameObject.name == "btn_play") {
			SceneControll.LoadLevel("GameLevel");
		} else if (gameObject.name == "btn_more") {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=PriveMex+Game+Studio");
		} else if (gameObject.name == "btn_rate") {
			// btn_more and btn_rate open the same address.
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=PriveMex+Game+Studio");
		} else if (gameObject.name == "btnsound_on") {			
			PlayerPrefs.SetInt ("sound", 1);
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		} else if (gameObject.name == "btnsound_off") {			
			PlayerPrefs.SetInt ("sound", 0);
			soundOff.SetActive (false);
			soundOn.SetActive (true);
		} else if (gameObject.name == "btn_exit") {	
			// Ads are requested before the exit panel replaces the menu, and btn_no swaps the two
			// panels back.
			heyzObj.showads ();
			exitPanel.SetActive (true);
			menuPanel.SetActive (false);	
		} else if (gameObject.name == "btn_yes") {	
			print (gameObject.name);
			Application.Quit ();		
		} else if (gameObject.name == "btn_no") {
			print (gameObject.name);
			exitPanel.SetActive (false);
			menuPanel.SetActive (true);
		}
	}
}
