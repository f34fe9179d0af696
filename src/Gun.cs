using UnityEngine;

/// <summary>
/// The player's gun: the left button fires a ray along the gun, the right button toggles zoom.
/// </summary>
public class Gun : MonoBehaviour {
	public static bool isFired;
	public bool Zooming;

	// Update is called once per frame
	void Update () {
		if (Time.timeScale != 0) {
			if (Input.GetMouseButtonDown (0)) {
				isFired = true;
				RaycastHit hit;
				if (Physics.Raycast (transform.position, transform.forward, out hit)) {
					Status status = hit.transform.GetComponent<Status> ();
					if (status != null && !status.isHit) {
						Debug.Log ("hit " + hit.transform.gameObject.name);
						status.isHit = true;
						LevelController.totalKilled++;
					}
				}
			}
			if (Input.GetMouseButtonDown (1)) {
				Zooming = !Zooming;
			}
		}
		Camera.main.fieldOfView = Zooming ? 20 : 60;
	}
}
