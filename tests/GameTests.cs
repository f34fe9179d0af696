/*
 * Plays the game only through Game.Do lines, then checks Engine state, PlayerPrefs, found objects
 * and the console lines the stubs print. The constructor sends Console to a fresh StringWriter
 * before Game.Start resets the engine, so Count sees only this test's output. Engine, Time and
 * fields such as LevelController.totalKilled are static, which is why the assembly attribute stops
 * tests from running in parallel.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the example anew and plays it with a player's commands.
public class GameTests
{
	StringWriter output = new StringWriter ();

	public GameTests ()
	{
		Console.SetOut (output);
		Game.Start ();
	}

	static void Play (params string[] lines)
	{
		foreach (string line in lines)
			Game.Do (line);
	}

	static GameObject Find (string name) { return GameObject.Find (name); }
	static T Get<T> (string name) where T : Component { return Find (name).GetComponent<T> (); }
	static string Label (string name) { return Get<UILabel> (name).text; }
	/// <summary>
	/// wait 3 runs 24 frames, past the splash, which gives way between 1.5 and 2.5 s. The two
	/// clicks then open level select and load level 1 at the end of the last frame.
	/// </summary>
	void Level () { Play ("wait 3", "click btn_play", "click btnLevel1"); }
	void KillAll () { Play ("aim bird1", "fire", "aim bird2", "fire", "aim bird3", "fire"); }
	/// <summary>
	/// The number of split pieces minus one is the number of matches: text seen twice splits the
	/// output into 3 pieces.
	/// </summary>
	int Count (string text) { return output.ToString ().Split (text).Length - 1; }

	[Fact]
	public void SplashLeadsToMainAfterTwoSeconds ()
	{
		// wait 1.5 runs 12 frames, 1.5 s of game time, and the next wait 1 brings the total to 2.5
		// s.
		Play ("wait 1.5");
		Assert.Equal ("Splash", Engine.scene);
		Play ("wait 1");
		Assert.Equal ("Main", Engine.scene);
	}

	[Fact]
	public void MainMenuButtons ()
	{
		Play ("wait 3", "click btn_more", "click btn_rate", "click btnsound_on");
		Assert.Equal (2, Count ("open URL https://"));
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Play ("click btn_play", "wait 1", "click btnBack", "wait 0.2");
		Assert.Equal ("Main", Engine.scene);
		Assert.True (Find ("btnsound_off") && !Find ("btnsound_on"));
		Play ("click btn_exit");
		Assert.Equal (1, Count ("ad: interstitial"));
		Assert.True (Find ("btn_yes") && !Find ("btn_play"));
		Play ("click btn_no", "click btn_exit", "click btn_yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MenuOnGUI ()
	{
		// Each tap runs one frame and is matched against that frame's OnGUI buttons at the fixed
		// screen size.
		Play ("wait 3", "tap 800 500", "tap 800 250", "tap 800 400");
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal (2, Count ("open URL"));
		Assert.Equal (1, Count ("sound click"));
		Play ("tap 800 600", "wait 0.2");
		Assert.True (Engine.quit);
		// Game.Start clears prefs and scenes, so each part begins from a fresh splash. The pref
		// set just after it survives, because only Reset clears prefs.
		Game.Start ();
		Play ("wait 3", "tap 800 100", "wait 0.2");
		Assert.Equal ("GameLevel", Engine.scene);
		Game.Start ();
		PlayerPrefs.SetInt ("Music", 1);
		Play ("wait 3", "key Escape");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void NguiLevelSelectOpensClearedLevels ()
	{
		Play ("wait 3", "click btn_play", "wait 1");
		Assert.True (Find ("lockLevel2") && Find ("lockLevel9"));
		Play ("click btnLevel2");
		Assert.Equal ("GameLevel", Engine.scene);
		// Marks level 1 as cleared directly in the prefs, without playing it.
		PlayerPrefs.SetInt ("clearLvl1", 1);
		Play ("click btnBack", "wait 1", "click btn_play", "wait 1");
		Assert.True (!Find ("lockLevel2") && Find ("lockLevel3"));
		Play ("click btnLevel2");
		Assert.Equal ("2", Engine.scene);
		Assert.Equal (2, LevelOnClick.currentLevelNo);
	}

	[Fact]
	public void OnGuiLevelSelectLocksAndStartsLevels ()
	{
		Play ("wait 3", "click btn_play", "tap 700 350");
		// drawn holds the last frame's GUI calls as kind, name and Rect values; the level 2 button
		// is absent at its rect while it is locked.
		Assert.Contains ("Texture lockTexture 450,204,150,110", Engine.drawn);
		Assert.DoesNotContain ("Button level2 684,334,100,90", Engine.drawn);
		Assert.Equal ("GameLevel", Engine.scene);
		PlayerPrefs.SetInt ("clearLvl1", 1);
		// wait 1.2 runs 10 frames (t from 0 to 1.125), which is 1.25 s of game time.
		Play ("tap 700 350", "wait 1.2");
		Assert.Equal (1, Count ("sound click"));
		Assert.Equal ("GamePlay", Engine.scene);
		Assert.Equal ("800", Label ("timeLabel"));
	}

	[Fact]
	public void LoadingOverlayShowsWhileLoadingAndStaysSingle ()
	{
		Play ("wait 3", "click btn_play");
		Assert.True (Find ("LoadImage"));
		Play ("wait 0.2", "click btnBack", "wait 0.2");
		Assert.Equal ("Main", Engine.scene);
		Assert.Single (Engine.objects.FindAll (o => o.name == "LoadingScreen"));
		Assert.Null (Find ("LoadImage"));
	}

	[Fact]
	public void TimeUpEndsLevelAndReplayRestartsIt ()
	{
		Level ();
		Play ("wait 1.2");
		Assert.Equal ("800", Label ("timeLabel"));
		// 802 s is 6416 frames, past the 800 s maxTime set by the level builder.
		Play ("wait 802");
		Assert.Equal ("0", Label ("timeLabel"));
		Assert.True (Timer.gameOver && Find ("faildPanal") && Time.timeScale == 0);
		Assert.Contains ("time up! game over", output.ToString ());
		// Clicks still reach scripts at timeScale 0, because OnClick is sent apart from game time.
		Play ("click btnReplay", "wait 1.2");
		Assert.Equal ("1", Engine.scene);
		Assert.False (Timer.gameOver);
		Assert.Equal ("800", Label ("timeLabel"));
	}

	[Fact]
	public void KillingEveryBirdClearsTheLevel ()
	{
		Level ();
		KillAll ();
		Play ("wait 10");
		Assert.Equal (1, PlayerPrefs.GetInt ("clearLvl1"));
		Assert.True (Find ("completPanal") && !Find ("gamePanal") && Time.timeScale == 0);
		Assert.Equal (1, Count ("ad: interstitial"));
	}

	[Fact]
	public void InGameButtons ()
	{
		Level ();
		Play ("click btnPause");
		Assert.True (Find ("btnResume") && !Find ("gunView") && Time.timeScale == 0);
		Assert.False (Get<FPSInputController> ("Player").enabled);
		Play ("click btnResume");
		Assert.True (Find ("btnPause") && Find ("gunView") && Time.timeScale == 1);
		KillAll ();
		Play ("wait 10", "click btnNext");
		Assert.Equal ("2", Engine.scene);
		Assert.Equal (2, LevelOnClick.currentLevelNo);
		Play ("wait 1", "click btnPause", "click btnMenu");
		Assert.Equal ("Main", Engine.scene);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void HudCountsMaxTimeDownToZero ()
	{
		Level ();
		// The level was built at the end of the last click's frame and its Start calls have not
		// run yet, so this maxTime is in place before the HUD's first frame.
		Get<GameController> ("HUD").maxTime = 3;
		// 1.1 runs 9 frames, 1.125 s into the level; the next 16 frames bring it to 3.125 s.
		Play ("wait 1.1");
		Assert.Equal ("2", Get<GUIText> ("HUD").text);
		Play ("wait 2");
		Assert.Equal ("0", Get<GUIText> ("HUD").text);
		Assert.Contains ("Button gamePause 920,5,60,60", Engine.drawn);
		Assert.Contains ("Texture bgTimer 450,0,170,70", Engine.drawn);
	}

	[Fact]
	public void GunHitsOnceZoomsAndMisses ()
	{
		Level ();
		// target1 has no collider, so the ray hits nothing, but Gun sets isFired on any press.
		Play ("aim target1", "fire");
		Assert.True (Gun.isFired);
		Assert.Equal (0, LevelController.totalKilled);
		// The second fire finds isHit already set and adds no kill. zoom toggles Zooming, which
		// gives a field of view of 20.
		Play ("aim bird1", "fire", "fire", "zoom");
		Assert.True (Get<Status> ("bird1").isHit);
		Assert.Equal (1, LevelController.totalKilled);
		Assert.Equal (20, Camera.main.fieldOfView);
		Play ("zoom");
		Assert.Equal (60, Camera.main.fieldOfView);
	}

	[Fact]
	public void NoShotWhileFrozen ()
	{
		Level ();
		// Pausing sets timeScale to 0, and Gun skips input then, so this fire is lost.
		Play ("click btnPause", "aim bird1", "fire");
		Assert.False (Gun.isFired || Get<Status> ("bird1").isHit);
	}

	[Fact]
	public void PatrolBirdLoopsThenFliesWhenShotAt ()
	{
		Level ();
		NavMeshAgent agent = Get<NavMeshAgent> ("bird1");
		Play ("wait 2");
		Assert.Equal (Find ("bird1point2").transform.position, agent.destination);
		Play ("wait 3");
		Assert.Equal (Find ("bird1point1").transform.position, agent.destination);
		Play ("aim target1", "fire");
		Assert.True (agent.speed == 8 && agent.baseOffset == 2 && Get<Animation> ("bird1").IsPlaying ("fly"));
	}

	[Fact]
	public void PatrolBirdThatIsHitDoesNotFly ()
	{
		Level ();
		Play ("aim bird1", "fire");
		// 3.5 is the agent's default speed, so the hit bird never took the flight speed of 8.
		Assert.Equal (3.5f, Get<NavMeshAgent> ("bird1").speed);
	}

	[Fact]
	public void FlyingBirdGoesFromPointToPoint ()
	{
		Level ();
		NavMeshAgent agent = Get<NavMeshAgent> ("bird2");
		Play ("wait 3");
		Assert.Equal (Find ("bird2point2").transform.position, agent.destination);
		Play ("wait 2");
		Assert.Equal (Find ("bird2point1").transform.position, agent.destination);
		Assert.Equal (5, agent.speed);
	}

	[Fact]
	public void HidingBirdFliesOnceAShotIsFired ()
	{
		Level ();
		GameObject bird = Find ("bird3");
		Vector3 start = bird.transform.position;
		Play ("wait 2");
		Assert.Equal (start, bird.transform.position);
		Play ("aim target1", "fire", "wait 1");
		Assert.True (bird.GetComponent<RunSightOutAI> ().enabled && !bird.GetComponent<PatrolAgent> ().enabled);
		Assert.Equal (Find ("bird3point1").transform.position, Get<NavMeshAgent> ("bird3").destination);
		Assert.NotEqual (start, bird.transform.position);
	}

	[Fact]
	public void SoldierRunsToATargetAndShoots ()
	{
		Level ();
		int power = EnemyCounter.PowerWidth;
		// 7 s is 56 frames. The asserts expect each soldier shot to take 3 from PowerWidth and
		// print one soliderFiring sound, so the drop divided by 3 equals the number of sounds.
		Play ("wait 7");
		Vector3 at = Find ("soldier").transform.position;
		// Exact equality holds because Move snaps onto the destination once it is within one step.
		Assert.True (at.Equals (Find ("target1").transform.position) || at.Equals (Find ("target2").transform.position));
		Assert.True (power - EnemyCounter.PowerWidth >= 3 && (power - EnemyCounter.PowerWidth) % 3 == 0);
		Assert.Equal ((power - EnemyCounter.PowerWidth) / 3, Count ("sound soliderFiring"));
		Assert.True (Get<Animation> ("enemyMesh").IsPlaying ("MG_TwoHhands_shooting_staying"));
	}

	[Fact]
	public void HitSoundPlaysOnceAndFollowsTimeScale ()
	{
		Level ();
		Play ("wait 0.2");
		Assert.Equal (1, Count ("sound hit"));
		AudioSource audio = Get<AudioSource> ("hitSound");
		Assert.Equal (1, audio.pitch);
		Play ("click btnPause");
		Assert.Equal (0.5f, audio.pitch);
		// timeScale is set directly, and wait 0.2 then runs 2 frames so the pitch can follow it.
		Time.timeScale = 0.75f;
		Play ("wait 0.2");
		Assert.Equal (0.75f, audio.pitch);
	}
}
