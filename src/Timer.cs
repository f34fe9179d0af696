/*
 * Counts down the level's time limit once a second on a UILabel. When the count reaches 0, it
 * raises the static gameOver flag that LevelController reads. The limit comes from LevelTime,
 * which must run before timer is copied from maxTime.
 */
using UnityEngine;
using System.Collections;

public class Timer : MonoBehaviour {
	public UILabel timeLabel;	
	public static bool gameOver;
	private int maxTime; 
	private int timer;
	private bool stop;

	
	// Use this for initialization
	void Start () {		
		LevelTime ();
		gameOver = false;
		stop = false;
		timer = maxTime; 		
		StartCoroutine(CountDown());
	}
	// Update is called once per frame
	void Update () {
		
		// If currentLevelNo is outside 1 to 9, maxTime stays 0, so gameOver is set on the first
		// frame.
		if (timer == 0) {
			gameOver = true;		
		}
	}
	
	IEnumerator CountDown() {
		while(timer > -1)    {
			yield return new WaitForSeconds(1);
			// The label shows the value before the decrement: after one second it reads 800 and
			// timer is 799, and timer reaches 0 after 800 seconds.
			timeLabel.text = timer.ToString();
			timer -= 1;
		}
	}	
	public void LevelTime(){
		if (LevelOnClick.currentLevelNo == 1) {
			maxTime = 800;			
		} else if (LevelOnClick.currentLevelNo == 2) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 3) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 4) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 5) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 6) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 7) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 8) {
			maxTime = 800;	
		} else if (LevelOnClick.currentLevelNo == 9) {
			maxTime = 800;	
		}
	}
}
