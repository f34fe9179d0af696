/*
 * Handles a level-select button click by the clicked object's name. Level N loads only when the
 * clearLvl(N-1) preference equals exactly 1, and level 1 is always open. The chosen number goes
 * into the static currentLevelNo, which other classes read after the scene changes to pick the
 * time limit, the unlock key and the next level. Scenes load through SceneControll, so the loading
 * overlay shows first.
 */
using UnityEngine;

public class LevelOnClick : MonoBehaviour {

	public static int currentLevelNo;
	// Use this for initialization
	void Start () {
		// Every instance's Start resets this shared static, so it stays 0 until a button sets it.
		currentLevelNo = 0;	
	}
	
	void OnClick () {
		Debug.Log (gameObject.name);
		if (gameObject.name == "btnLevel1") {	
			currentLevelNo = 1;	
			Debug.Log(currentLevelNo);
			SceneControll.LoadLevel("1");
		}else if (gameObject.name == "btnLevel2") {
			// For example, with clearLvl1 never set it reads 0, so a click on btnLevel2 does
			// nothing.
			if (PlayerPrefs.GetInt ("clearLvl1") == 1) {
				currentLevelNo = 2;			
				SceneControll.LoadLevel("2");
			}
		}else if (gameObject.name == "btnLevel3") {
			if (PlayerPrefs.GetInt ("clearLvl2") == 1) {
				currentLevelNo = 3;			
				SceneControll.LoadLevel("3");
			}
		}else if (gameObject.name == "btnLevel4") {
			if (PlayerPrefs.GetInt ("clearLvl3") == 1) {
				currentLevelNo = 4;			
				SceneControll.LoadLevel("4");
			}
		}else if (gameObject.name == "btnLevel5") {
			if (PlayerPrefs.GetInt ("clearLvl4") == 1) {
				currentLevelNo = 5;			
				SceneControll.LoadLevel("5");
			}
		}else if (gameObject.name == "btnLevel6") {
			if (PlayerPrefs.GetInt ("clearLvl5") == 1) {
				currentLevelNo = 6;			
				SceneControll.LoadLevel("6");
			}
		}else if (gameObject.name == "btnLevel7") {
			if (PlayerPrefs.GetInt ("clearLvl6") == 1) {
				currentLevelNo = 7;			
				SceneControll.LoadLevel("7");
			}
		}else if (gameObject.name == "btnLevel8") {
			if (PlayerPrefs.GetInt ("clearLvl7") == 1) {
				currentLevelNo = 8;			
				SceneControll.LoadLevel("8");
			}
		}else if (gameObject.name == "btnLevel9") {
			if (PlayerPrefs.GetInt ("clearLvl8") == 1) {
				currentLevelNo = 9;			
				SceneControll.LoadLevel("9");
			}
		}else if (gameObject.name == "btnBack") {
			
			SceneControll.LoadLevel("Main");
		}	
	}

}
