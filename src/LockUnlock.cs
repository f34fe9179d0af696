/*
 * At scene start, activates a lock overlay over each of levels 2 to 9 whose previous level has no
 * clearLvl flag.
 */
using UnityEngine;

public class LockUnlock : MonoBehaviour {
	public GameObject lockLevel2;
	public GameObject lockLevel3;
	public GameObject lockLevel4;
	public GameObject lockLevel5;
	public GameObject lockLevel6;
	public GameObject lockLevel7;
	public GameObject lockLevel8;
	public GameObject lockLevel9;

	// Use this for initialization
	void Start () {

		// A missing key reads as 0, so on a fresh install all eight overlays are activated. This
		// code only activates overlays, so a cleared level's overlay keeps whatever state it has
		// in the scene.
		if (PlayerPrefs.GetInt ("clearLvl1") == 0) {
			lockLevel2.SetActive(true);
		} 
		if (PlayerPrefs.GetInt ("clearLvl2") == 0) {
			lockLevel3.SetActive(true);
		} 
		if (PlayerPrefs.GetInt ("clearLvl3") == 0) {
			lockLevel4.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("clearLvl4") == 0) {
			lockLevel5.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("clearLvl5") == 0) {
			lockLevel6.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("clearLvl6") == 0) {
			lockLevel7.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("clearLvl7") == 0) {
			lockLevel8.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("clearLvl8") == 0) {
			lockLevel9.SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
