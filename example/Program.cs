// The example: plays Unity's part for the game's scripts. It builds the objects of each scene the
// game loads and passes a player's input in, one command a line on standard input.
using System;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// Runs Start, then one command per line until input ends or a script calls Application.Quit,
	/// which sets Engine.quit.
	/// </summary>
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// Reset empties the engine, prefs included, and the static Gun.isFired is cleared by hand.
	/// Registration order fixes the indices used by Application.loadedLevel and LoadLevel(int):
	/// Splash 0, Main 1, GameLevel 2, levels "1" to "9" at 3 to 11, and GamePlay 12.
	/// </summary>
	public static void Start ()
	{
		Engine.Reset ();
		Gun.isFired = false;
		Engine.Register ("Splash", Splash);
		Engine.Register ("Main", MainMenu);
		Engine.Register ("GameLevel", GameLevel);
		for (int i = 1; i <= 9; i++)
			Engine.Register (i.ToString (), Level);
		Engine.Register ("GamePlay", Level);
		// LoadLevel only records the name. The Frame below builds Splash at its end, so the splash
		// objects wake and start on the first command's frame.
		Application.LoadLevel ("Splash");
		Engine.Frame ();
	}

	/// <summary>
	/// Input commands set their input in Engine and run a frame, whose end clears it; aim and show
	/// run none. A missing object, a bad number or an unknown word falls through to the error line.
	/// </summary>
	public static void Do (string line)
	{
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// o is the active object named by the second word, or null for one-word commands. gun is
		// the active object tagged Gun, as the level builder tags it.
		GameObject o = w.Length > 1 ? GameObject.Find (w[1]) : null, gun = GameObject.FindGameObjectWithTag ("Gun");
		float x, y;
		KeyCode key;
		switch (w.Length == 0 ? "" : w[0]) {
		case "wait":
			if (w.Length < 2 || !float.TryParse (w[1], out x)) break;
			// Counts unscaled frame lengths: wait 1.5 runs 12 frames and wait 0.2 runs 2 (t = 0
			// and 0.125). Below timeScale 1, game time advances less than the number given.
			for (float t = 0; t < x; t += Engine.frameLength)
				Engine.Frame ();
			return;
		case "click":
			if (!o) break;
			// Engine sends OnClick to this object's components after Start and before Update.
			Engine.click = o;
			Engine.Frame ();
			return;
		case "tap":
			if (w.Length < 3 || !float.TryParse (w[1], out x) || !float.TryParse (w[2], out y)) break;
			Engine.tap = new Vector3 (x, y, 0);
			Engine.Frame ();
			return;
		case "key":
			if (w.Length < 2 || !Enum.TryParse (w[1], out key)) break;
			Engine.keys.Add (key);
			Engine.Frame ();
			return;
		case "aim":
			if (!o || !gun) break;
			// Points the gun's forward from the gun at the target, so the next fire casts its ray
			// along that line.
			gun.transform.rotation = Quaternion.LookRotation (o.transform.position - gun.transform.position);
			return;
		case "fire":
		case "zoom":
			Engine.mouse.Add (w[0] == "fire" ? 0 : 1);
			Engine.Frame ();
			return;
		case "show":
			Show ();
			return;
		}
		Console.WriteLine ("can't do: " + line);
	}

	static void Show ()
	{
		// Lists active objects with their position and any UILabel or GUIText text, then the last
		// frame's GUI calls and every stored pref.
		Console.WriteLine ("scene " + Engine.scene);
		foreach (GameObject o in Engine.objects) {
			UILabel label = o.GetComponent<UILabel> ();
			GUIText text = o.GetComponent<GUIText> ();
			if (o.activeInHierarchy)
				Console.WriteLine ("  " + o.name + " " + o.transform.position + (label ? " \"" + label.text + "\"" : "") + (text ? " \"" + text.text + "\"" : ""));
		}
		foreach (string drawn in Engine.drawn)
			Console.WriteLine ("  gui " + drawn);
		foreach (var pref in Engine.prefs)
			Console.WriteLine ("  pref " + pref.Key + " = " + pref.Value);
	}

	static void Splash ()
	{
		Make ("Splash").AddComponent<SplashScript> ();
	}

	static void MainMenu ()
	{
		Make ("Controll").AddComponent<HeyzapAdding> ();
		// btn_yes and btn_no are children of the hidden exit panel, so they stay inactive until it
		// is shown.
		GameObject menuPanel = Make ("menuPanel"), exitPanel = Make ("exitPanel");
		exitPanel.SetActive (false);
		GameObject on = Make ("btnsound_on", menuPanel), off = Make ("btnsound_off", menuPanel);
		foreach (GameObject b in new[] { Make ("btn_play", menuPanel), Make ("btn_more", menuPanel), Make ("btn_rate", menuPanel), on, off,
				Make ("btn_exit", menuPanel), Make ("btn_yes", exitPanel), Make ("btn_no", exitPanel) }) {
			MainOnClick click = b.AddComponent<MainOnClick> ();
			click.soundOn = on;
			click.soundOff = off;
			click.exitPanel = exitPanel;
			click.menuPanel = menuPanel;
		}
		MenuScript menu = Make ("MenuScript").AddComponent<MenuScript> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.btnSoundClip = Art<AudioClip> ("click");
		menu.logo = Art<Texture> ("logo");
		// Styles adds a GUIStyle for each named field, and the stub GUI prints these names for
		// drawn buttons.
		Styles (menu, "btnPlay", "btnMore", "btnRate", "btnExit", "btnSoundOn", "btnSoundOff");
		// Make("LoadingScreen") runs first and becomes LoadImage's parent; the LoadingScreen
		// script goes on that parent.
		Make ("LoadImage", Make ("LoadingScreen")).transform.parent.gameObject.AddComponent<LoadingScreen> ();
	}

	static void GameLevel ()
	{
		for (int i = 1; i <= 9; i++)
			Make ("btnLevel" + i).AddComponent<LevelOnClick> ();
		Make ("btnBack").AddComponent<LevelOnClick> ();
		LockUnlock locks = Make ("LockUnlock").AddComponent<LockUnlock> ();
		// Level 1 gets no lock. Locks 2 to 9 start hidden and fill the LockUnlock field of the
		// same name.
		for (int i = 2; i <= 9; i++) {
			GameObject shown = Make ("lockLevel" + i);
			shown.SetActive (false);
			Set (locks, "lockLevel" + i, shown);
		}
		LevelScript select = Make ("LevelScript").AddComponent<LevelScript> ();
		select.gameObject.AddComponent<AudioSource> ();
		select.btnSoundClip = Art<AudioClip> ("click");
		select.lockTexture = Art<Texture> ("lockTexture");
		Styles (select, "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "btnback");
	}

	static void Level ()
	{
		// Player, camera and gun form a parent chain, each at (0, 1, 0) in world space, since At
		// sets position directly.
		GameObject player = At ("Player", 0, 1, 0), camera = At ("Camera", 0, 1, 0, player), gun = At ("gun", 0, 1, 0, camera);
		player.tag = "Player";
		player.AddComponent<FPSInputController> ();
		// This sphere holds the gun's ray origin, and Raycast skips spheres that contain the
		// origin (t = -1 here), so shots leave the player.
		player.AddComponent<SphereCollider> ().radius = 1;
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		gun.tag = "Gun";
		gun.AddComponent<Gun> ();
		GameObject gunView = Make ("gunView"), manager = Make ("LevelManager");
		GameObject gamePanal = Make ("gamePanal"), pausePanal = Make ("pausePanal"), completPanal = Make ("completPanal"), faildPanal = Make ("faildPanal");
		manager.AddComponent<HeyzapAdding> ();
		LevelController level = manager.AddComponent<LevelController> ();
		level.totalEnemy = 3;
		level.completPanal = completPanal;
		level.faildPanal = faildPanal;
		level.gamePanal = gamePanal;
		level.gunView = gunView;
		manager.AddComponent<Timer> ().timeLabel = Make ("timeLabel").AddComponent<UILabel> ();
		GameController hud = Make ("HUD").AddComponent<GameController> ();
		hud.timeGui = hud.gameObject.AddComponent<GUIText> ();
		hud.maxTime = 800;
		hud.gamePause = new GUIStyle { name = "gamePause" };
		foreach (string name in new[] { "bgEnemyCounter", "bgTimer", "bgLevelCounter" })
			Set (hud, name, Art<Texture> (name));
		Button ("btnPause", "pause", gamePanal, pausePanal, gunView);
		Button ("btnResume", "resume", pausePanal, gamePanal, gunView);
		Button ("btnMenu", "menu", pausePanal, gamePanal, gunView);
		Button ("btnNext", "next", completPanal, gamePanal, gunView);
		Button ("btnReplay", "replay", faildPanal, gamePanal, gunView);
		// Hiding these panels after their buttons are made leaves only btnPause active.
		pausePanal.SetActive (false);
		completPanal.SetActive (false);
		faildPanal.SetActive (false);

		PatrolAgent patrol = Bird ("bird1", 0, 15).AddComponent<PatrolAgent> ();
		patrol.patrolPoint = Points ("bird1", -5, 15, 5, 15);
		patrol.navSpeed = 8;
		patrol.baseoffset1 = 2;
		Bird ("bird2", 10, 10).AddComponent<RunAI> ().patrolPoint = Points ("bird2", 10, 20, 20, 10);
		GameObject hiding = Bird ("bird3", -10, 10);
		hiding.AddComponent<AIManager> ();
		RunSightOutAI flight = hiding.AddComponent<RunSightOutAI> ();
		flight.patrolPoint = Points ("bird3", -20, 20, -10, 30);
		flight.navSpeed = 8;
		flight.baseoffset1 = 2;
		hiding.AddComponent<PatrolAgent> ().patrolPoint = new Transform[0];

		GameObject soldier = At ("soldier", -10, 0, 20);
		soldier.AddComponent<NavMeshAgent> ();
		soldier.AddComponent<AudioSource> ();
		enemyController enemy = soldier.AddComponent<enemyController> ();
		enemy.agentDesitnationTarget = new[] { At ("target1", -8, 0, 15), At ("target2", 8, 0, 15) };
		enemy.enemyMesh = Make ("enemyMesh", soldier);
		enemy.enemyMesh.AddComponent<Animation> ();
		enemy.sparkGun = Make ("sparkGun", soldier);
		enemy.bloodEffect = Make ("bloodEffect", soldier);
		enemy.soliderFiring = Art<AudioClip> ("soliderFiring");
		Make ("hitSound").AddComponent<AS_SoundOnHit> ().Sounds = new[] { Art<AudioClip> ("hit1"), Art<AudioClip> ("hit2") };
	}

	static GameObject Make (string name, GameObject parent = null)
	{
		GameObject o = new GameObject (name);
		if (parent) o.transform.parent = parent.transform;
		return o;
	}

	static GameObject At (string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = Make (name, parent);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	static GameObject Bird (string name, float x, float z)
	{
		// Birds sit at y = 3 with a radius 1 sphere the gun's ray can hit, and a Status for Gun to
		// mark.
		GameObject bird = At (name, x, 3, z);
		bird.AddComponent<NavMeshAgent> ();
		bird.AddComponent<Status> ();
		bird.AddComponent<Animation> ();
		bird.AddComponent<SphereCollider> ().radius = 1;
		return bird;
	}

	static Transform[] Points (string bird, params float[] xz)
	{
		// Values pair as x then z: Points("bird2", 10, 20, 20, 10) gives bird2point1 at (10, 3,
		// 20) and bird2point2 at (20, 3, 10). An odd last value is dropped.
		Transform[] points = new Transform[xz.Length / 2];
		for (int i = 0; i < points.Length; i++)
			points[i] = At (bird + "point" + (i + 1), xz[2 * i], 3, xz[2 * i + 1]).transform;
		return points;
	}

	static void Button (string name, string tag, GameObject acteve, GameObject inActive, GameObject gunView)
	{
		// Parenting the button to the panel it shows on keeps it active only while that panel is.
		GameObject b = Make (name, acteve);
		b.tag = tag;
		OnClickClass click = b.AddComponent<OnClickClass> ();
		click.clickObj = b;
		click.acteve = acteve;
		click.inActive = inActive;
		click.gunView = gunView;
	}

	// Art and sounds are named placeholders.
	static T Art<T> (string name) where T : UnityEngine.Object, new()
	{
		// The stub GUI and AudioSource print these names, as in "sound click".
		return new T { name = name };
	}

	static void Styles (object script, params string[] names)
	{
		foreach (string name in names)
			Set (script, name, new GUIStyle { name = name });
	}

	// Sets a public field by name, as the editor fills a script's fields.
	static void Set (object script, string field, object value)
	{
		// GetField finds public instance fields only. A name with no such field gives null, and
		// the call on it throws NullReferenceException.
		script.GetType ().GetField (field).SetValue (script, value);
	}
}
