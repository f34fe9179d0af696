/*
 * Draws the level-select screen on each OnGUI pass in a fixed 1024 by 768 layout that is scaled to
 * the real screen, and loads a scene when a level button is pressed. Each choice writes the level
 * number into both levelNumber and LevelOnClick.currentLevelNo before loading, so the gameplay
 * scene can read which level was picked. Button clicks play a sound only when the Sound preference
 * is 0.
 */
using UnityEngine;

/// <summary>
/// Level grid drawn with immediate-mode GUI; level N is locked until LevelController writes
/// clearLvl(N-1).
/// </summary>
public class LevelScript : MonoBehaviour 
{

	public GUIStyle level1,level2,level3,level4,level5,level6,level7,level8,level9,btnback;
	/// <summary>
	/// This is static so the choice survives the scene load; Start resets it to 0.
	/// </summary>
	public static int levelNumber;
	public Texture lockTexture;
    public AudioClip btnSoundClip;
	
	private Vector3 scale; 
	private float originalWidth = 1024f;
	private float originalHeight = 768f;


	// Use this for initialization
	void Start () 
	{
		// Reset when this menu scene starts; the chosen level is stored here and in
		// LevelOnClick.currentLevelNo before a scene loads.
		levelNumber = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnGUI() 
	{
		// For example, a 2048 by 1536 screen gives a scale of 2 by 2, so the Rect at 200,200 is
		// drawn at 400,400 in pixels.
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;	
		// The saved matrix is restored at the end so the scaling does not carry over into later
		// GUI drawing.
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.Box (new Rect(150,156,750,520), string.Empty);

		if (GUI.Button (new Rect(200,200,150,110),string.Empty,level1))	{
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 1;			
			// Level 1 loads the scene named 1, while levels 2 to 9 all load GamePlay.
			Application.LoadLevel ("1");				
		}

        // A missing clearLvl1 key reads as 0, so the lock texture is drawn and no button is offered.
        if (PlayerPrefs.GetInt("clearLvl1") == 0)
        {
            // Lock positions are fixed numbers, while button positions are offsets from
            // originalWidth and originalHeight. For level 2 the button lands at 684,334 (1024 -
            // 340 and 768 / 2 - 50), while the lock is drawn at 450,204.
            GUI.DrawTexture(new Rect(450, originalHeight / 2 - 180, 150, 110), lockTexture);
        }
        else if (GUI.Button(new Rect(originalWidth - 340, originalHeight / 2 - 50, 100, 90), string.Empty, level2))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 2;
			Application.LoadLevel ("GamePlay");
		}
        // Only 0 locks here, so any nonzero value unlocks the next button, while LevelOnClick
        // requires exactly 1.
        if (PlayerPrefs.GetInt("clearLvl2") == 0) {

            GUI.DrawTexture(new Rect(700, originalHeight / 2 - 180, 150, 110), lockTexture);
		}
        else  if (GUI.Button(new Rect(originalWidth - 220, originalHeight / 2 - 50, 100, 90), string.Empty, level3))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 3;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl3") == 0) 
        {            
            GUI.DrawTexture(new Rect(200, 360, 150, 110), lockTexture);
		}
        else if (GUI.Button(new Rect(originalWidth - 460, originalHeight/2 + 50, 100, 90), string.Empty, level4))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 4;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl4") == 0)
        {
            GUI.DrawTexture(new Rect(450, 360, 150, 110), lockTexture);

        }
        else if (GUI.Button(new Rect(originalWidth - 340, originalHeight / 2 + 50, 100, 90), string.Empty, level5))
        { 
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 5;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl5") == 0)
        {
            GUI.DrawTexture(new Rect(700, 360, 150, 110), lockTexture);
		}
        else if (GUI.Button(new Rect(originalWidth - 220, originalHeight / 2 + 50, 100, 90), string.Empty, level6))
        { 
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 6;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl6") == 0)
        {
            GUI.DrawTexture(new Rect(200, 520, 150, 110), lockTexture);
		}
        else if (GUI.Button(new Rect(originalWidth - 460, originalHeight / 2 + 150, 100, 90), string.Empty, level7))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 7;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl7") == 0)
        {
            GUI.DrawTexture(new Rect(450, 520, 150, 110), lockTexture);
		}
        else if (GUI.Button(new Rect(originalWidth - 340, originalHeight / 2 + 150, 100, 90), string.Empty, level8))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 8;
			Application.LoadLevel ("GamePlay");
		}
        if (PlayerPrefs.GetInt("clearLvl8") == 0)
        {
            GUI.DrawTexture(new Rect(700, 520, 150, 110), lockTexture);
		}
        else if (GUI.Button(new Rect(originalWidth - 220, originalHeight / 2 + 150, 100, 90), string.Empty, level9))
        {
            ButtonSound();
			levelNumber = LevelOnClick.currentLevelNo = 9;
			Application.LoadLevel ("GamePlay");
		}
		// The back button is always drawn and goes to Main without a click sound.
		if (GUI.Button(new Rect(50,50,130,80),string.Empty,btnback)) {			
			Application.LoadLevel ("Main");
		}
		GUI.matrix = svMat; 
	}

    /// <summary>
    /// Needs an AudioSource on this object, which is reached through the audio shortcut.
    /// </summary>
    void ButtonSound()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            audio.PlayOneShot(btnSoundClip);
        }
    }
}
