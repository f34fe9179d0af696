/*
 * Polls the level's outcome on a repeating timer. Once the outcome is decided, it freezes play and
 * swaps the game panel for a win or a lose panel. Kills are held in the static totalKilled and
 * compared with totalEnemy, and the static Timer.gameOver flag signals that time ran out. On a
 * win, UnlockPref records the cleared level under a clearLvlN key, which the level menus read to
 * unlock level N+1. The statics are reset in Start because static values outlive the scene.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {
	public int totalEnemy;
	public static int totalKilled;
	public static bool isLvlCompleted;
	public GameObject completPanal;
	public GameObject faildPanal;
	public GameObject gamePanal;
	public GameObject gunView;
	private GameObject gun, playerObj;
	private bool stop;	
	
	// Use this for initialization
	void Start () {
		playerObj =  GameObject.FindGameObjectWithTag("Player");
		gun = GameObject.FindGameObjectWithTag ("Gun");
		totalKilled = 0;
		isLvlCompleted = false;
		// The first check runs 10 seconds after Start, and later checks run every 2 seconds.
		InvokeRepeating ("LevelStatus", 10.0F, 2.0F);	
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}
	
	void LevelStatus(){
		// A win needs an exact count match while time has not run out, so the two branches below
		// never both run in one call.
		if (totalKilled == totalEnemy && !Timer.gameOver) {
			Debug.Log("yahoooo level completed");			
			UnlockPref ();
			stop = true;	
			ShowIntersertialAdds ();
			isLvlCompleted = true;			
			gun.GetComponent<Gun>().Zooming = false;
			playerObj.GetComponent<FPSInputController>().enabled = false;
			gunView.SetActive(false);
			completPanal.SetActive(true);
			gamePanal.SetActive(false);		
			Time.timeScale = 0;

		}
		if(Timer.gameOver){
			Debug.Log ("time up! game over");			
			stop = true;
			gun.GetComponent<Gun>().Zooming = false;
			playerObj.GetComponent<FPSInputController>().enabled = false;
			gunView.SetActive(false);
			faildPanal.SetActive(true);
			ShowIntersertialAdds ();
			gamePanal.SetActive (false);
			Time.timeScale = 0;

		}
		// Cancelling after either outcome keeps the panel swap and the ad message from repeating
		// on later ticks.
		if (stop) {
			CancelInvoke("LevelStatus");			
		}

	}

	/// <summary>
	/// Maps currentLevelNo 1 to 8 onto clearLvl1 to clearLvl8; any other number, including 0 or 9,
	/// writes nothing. For example, finishing level 3 sets clearLvl3 to 1, which lets level 4 be
	/// chosen.
	/// </summary>
	void UnlockPref(){
		if (LevelOnClick.currentLevelNo == 1) {
			if (PlayerPrefs.GetInt ("clearLvl1") != 1) {
				PlayerPrefs.SetInt ("clearLvl1", 1);				
			}			
		} else if (LevelOnClick.currentLevelNo == 2) {              
			if (PlayerPrefs.GetInt ("clearLvl2") != 1) {
				PlayerPrefs.SetInt ("clearLvl2", 1);				 
			}           
        } else if (LevelOnClick.currentLevelNo == 3) {
			if (PlayerPrefs.GetInt ("clearLvl3") != 1) {
				PlayerPrefs.SetInt ("clearLvl3", 1);				 
			}           
        } else if (LevelOnClick.currentLevelNo == 4) {
			if (PlayerPrefs.GetInt ("clearLvl4") != 1) {
				PlayerPrefs.SetInt ("clearLvl4", 1);				 
			}            
        } else if (LevelOnClick.currentLevelNo == 5) {
			if (PlayerPrefs.GetInt ("clearLvl5") != 1) {
				PlayerPrefs.SetInt ("clearLvl5", 1);				 
			}            
        } else if (LevelOnClick.currentLevelNo == 6) {
			if (PlayerPrefs.GetInt ("clearLvl6") != 1) {
				PlayerPrefs.SetInt ("clearLvl6", 1);				 
			}            
        } else if (LevelOnClick.currentLevelNo == 7) {
			if (PlayerPrefs.GetInt ("clearLvl7") != 1) {
				PlayerPrefs.SetInt ("clearLvl7", 1);				 
			}            
        } else if (LevelOnClick.currentLevelNo == 8) {
			if (PlayerPrefs.GetInt ("clearLvl8") != 1) {
				PlayerPrefs.SetInt ("clearLvl8", 1);				 
			}            
        }
	}

	//call intersertial adds method!
	void ShowIntersertialAdds()
	{
		// Finds the object named LevelManager by name on every call and sends it a message, so
		// that object must exist in the gameplay scene.
		GameObject.Find("LevelManager").SendMessage("calling_admob");
	}
	
	
}
