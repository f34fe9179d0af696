using UnityEngine;
using System.Collections;

/// <summary>
/// Draws the top HUD (enemy counter, timer, level counter, pause button) and counts maxTime down
/// once per second.
/// </summary>
public class GameController : MonoBehaviour {    

	//for gui
	public GUIStyle gamePause;
	public GUIText text;
	public Texture bgEnemyCounter, bgTimer, bgLevelCounter;
	public int maxTime; 
	public GUIText timeGui;

	private Vector3 scale; 
	private float originalWidth = 1024f;
	private float originalHeight = 768f;

	
	// Use this for initialization
	void Start () {       

		timeGui.text = maxTime.ToString ();
		StartCoroutine(CountDown());
	}

	
	// Update is called once per frame
	void Update () {

	}
	void OnGUI() {
		// Layout is authored for 1024x768; on a 2048x1536 screen scale becomes (2, 2, 1), so every
		// Rect below is stretched to fit.
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;	
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture (new Rect (200, 0, 170, 70), bgEnemyCounter);
		GUI.DrawTexture (new Rect (450, 0, 170, 70), bgTimer);
		GUI.DrawTexture (new Rect (700, 0, 170, 70), bgLevelCounter);
		GUI.Label (new Rect (200, 0, 170, 70), "Label");
		if (GUI.Button (new Rect(920, 5, 60, 60), string.Empty, gamePause)) {
			Debug.Log("game pause");
		}
		GUI.matrix = svMat; // restore matrix
	}

	IEnumerator CountDown() {
		// Stops once maxTime reaches 0; with maxTime 3 the label shows 3, 2, 1, 0 a second apart.
		while(maxTime != 0)  {
			yield return new WaitForSeconds(1);
			maxTime -= 1;
			timeGui.text = maxTime.ToString();
		}
	}

}
