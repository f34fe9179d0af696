/*
 * Handles in-game panel buttons. Each click hides acteve and shows inActive, then acts on the tag
 * of clickObj. Pause freezes time and disables player input and the gun view, and resume turns
 * input, gun view and time back on. Menu, replay and next restore time and clear Gun.isFired
 * before loading another scene.
 */
using UnityEngine;

public class OnClickClass : MonoBehaviour {
	public GameObject acteve; 
	public GameObject inActive;
	public GameObject clickObj;
	public GameObject gunView;
	private HeyzapAdding heyzObj;
	GameObject controll;
	private GameObject gun, playerObj;
	bool pause;
	// Use this for initialization
	void Start () {		
		playerObj =  GameObject.FindGameObjectWithTag("Player");
		gun = GameObject.FindGameObjectWithTag ("Gun");
		controll = GameObject.Find ("LevelManager");
		// Needs an object named LevelManager carrying this component, the same object that
		// LevelController sends its message to.
		heyzObj = controll.GetComponent<HeyzapAdding>();
	}
	
	void OnClick(){
		acteve.SetActive (false);
		inActive.SetActive (true);		
		if (clickObj.gameObject.tag == "pause") {
			heyzObj.showads();			
			// Zooming is turned off on pause, and resume does not turn it back on.
			gun.GetComponent<Gun>().Zooming = false;
			playerObj.GetComponent<FPSInputController>().enabled = false;
			gunView.SetActive(false);
			Time.timeScale = 0;			
		}else if (clickObj.gameObject.tag == "resume") {		
			playerObj.GetComponent<FPSInputController>().enabled = true;
			gunView.SetActive(true);
			Time.timeScale = 1;
		}else if (clickObj.gameObject.tag == "menu"){		
			Application.LoadLevel("Main");
			// Time.timeScale is global and persists across scene loads, so without this reset the
			// next scene would start frozen.
			Time.timeScale = 1;
			Gun.isFired = false;
		}else if (clickObj.gameObject.tag == "replay"){
			Time.timeScale = 1;
			Gun.isFired = false;
			// Reloads the current scene by its index.
			Application.LoadLevel(Application.loadedLevel);
		}else if (clickObj.gameObject.tag == "next") {
			Time.timeScale = 1;
			Gun.isFired = false;
			Debug.Log(LevelOnClick.currentLevelNo);
			// For example, at level 3 this loads scene 4 and sets currentLevelNo to 4. At 9 or any
			// other value no branch runs and no scene loads.
			if(LevelOnClick.currentLevelNo == 1){
				Application.LoadLevel("2");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 2){
				Application.LoadLevel("3");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 3){
				Application.LoadLevel("4");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 4){
				Application.LoadLevel("5");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 5){
				Application.LoadLevel("6");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 6){
				Application.LoadLevel("7");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 7){
				Application.LoadLevel("8");
				LevelOnClick.currentLevelNo++;
			}else if(LevelOnClick.currentLevelNo == 8){
				Application.LoadLevel("9");
				LevelOnClick.currentLevelNo++;
			}
		}
	}
		
}
