/*
 * Draws a main menu in a 1024 by 768 layout scaled to the screen, with play, two link buttons, a
 * sound toggle and exit. The Sound preference decides both whether clicks play a sound (only when
 * it is 0) and which toggle style is drawn. Exit is deferred: the button only sets isExit, and the
 * next Update quits.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	
	private const int btnWidth = 227;
	private const int btnHieght = 110;
	
	public GUIStyle btnPlay, btnMore, btnRate, btnExit, btnSoundOn, btnSoundOff;	
	public Texture logo;
    public AudioClip btnSoundClip;	
	private Vector3 scale; 
	private bool isplaying, isExit;
	private GameObject gameMusic;
	
	private float originalWidth = 1024f;
	private float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		isExit = false;
		// Resets time to normal in case a gameplay scene left Time.timeScale at 0.
		Time.timeScale = 1;
		isplaying = false;	
		
	}
	
	// Update is called once per frame
	void Update () {
		// A Music value of 0 only sets isplaying; any other value clears it and stops gameMusic if
		// that object is set.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			if (!isplaying) {
				isplaying = true;
				
			}
		} else {
			isplaying = false;
			// gameMusic is never assigned in this class, so there may be no music to stop.
			if (gameMusic)
				gameMusic.audio.Stop ();
		}
		if(Input.GetKeyDown(KeyCode.Escape) || isExit){
			Application.Quit();
		}
	}
	void OnGUI() 
	{
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;	
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.DrawTexture (new Rect (130, 40, 530, 260), logo);
		if (GUI.Button (new Rect (720, 70, btnWidth, btnHieght), string.Empty, btnPlay)) {
            if (PlayerPrefs.GetInt("Sound") == 0)
            { 
               audio.PlayOneShot(btnSoundClip);               
            }
			Application.LoadLevel ("GameLevel");
		}
		if (GUI.Button (new Rect (720, 200, btnWidth, btnHieght), string.Empty, btnMore)) {
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				audio.PlayOneShot (btnSoundClip);			
			}
			// Both link buttons pass an empty string to OpenURL.
			Application.OpenURL(string.Empty);
		}
		if (GUI.Button (new Rect (720, 330, btnWidth, btnHieght), string.Empty, btnRate)) {
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				audio.PlayOneShot (btnSoundClip);			
			}
			Application.OpenURL(string.Empty);
		}		
		// Both checks run in the same pass, so the toggle at 720,460 uses btnSoundOff when Sound
		// is 1 and btnSoundOn when it is 0.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			if (GUI.Button (new Rect (720, 460, btnWidth, btnHieght), string.Empty, btnSoundOff)) {				
				PlayerPrefs.SetInt ("Sound", 0);
			}
		}
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			if (GUI.Button (new Rect (720, 460, btnWidth, btnHieght), string.Empty, btnSoundOn)) {
				// The clip plays here without a check because Sound is known to be 0 at this
				// point.
				audio.PlayOneShot (btnSoundClip);
				PlayerPrefs.SetInt ("Sound", 1);
			}
		}
		if (GUI.Button (new Rect (720, 590, btnWidth, btnHieght), string.Empty, btnExit)) {
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				audio.PlayOneShot (btnSoundClip);			
			}
			// Update quits on isExit or Escape, so the click sound may be cut off.
			isExit = true;						
		}
		GUI.matrix = svMat; // restore matrix 
	}
			
}
