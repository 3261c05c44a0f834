/*
 * Plays the game through the scene that Scene.Build makes, acting as a player would: it sends
 * button messages to scene objects, presses keys and steps Engine time. It then reads back
 * widgets, PlayerPrefs and the lines the game prints for sounds, ads, replays and quitting. Launch
 * rebuilds the scene, wiping PlayerPrefs unless told otherwise, and can begin a match and wait
 * past its ready cue. Obj and Hit reach objects by slash paths through Host, and Out captures the
 * console lines of one action. The later tests pin down the push, game-end and pause rules of the
 * match flow.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game through the example's scene, then the rules it rests on.</summary>
public class GameTests
{
	/// <summary>A new launch (a first one unless told), and the match that the start method begins, past its ready cue.</summary>
	static MainScript Launch (string start = null, bool first = true)
	{
		// Wiping PlayerPrefs makes the game take its first-start path and store its defaults.
		// Passing first: false keeps what an earlier launch saved.
		if (first)
			PlayerPrefs.DeleteAll ();
		Scene.Build ();
		Engine.Step (0.2f);
		if (start != null) {
			Obj ("MainObj").SendMessage (start);
			// The ready cue ends between 1.2 and 1.4 s after a start (see the one-player test), so
			// 1.4 s leaves canWrestle set.
			Engine.Step (1.4f);
		}
		return Obj ("MainObj").GetComponent<MainScript> ();
	}

	/// <summary>
	/// Paths with slashes, such as "RedPlayer1/RightLeg", reach child objects.
	/// </summary>
	static GameObject Obj (string path) { return Host.Lookup (path); }

	static float Alpha (string name) { return Obj (name).GetComponent<UIWidget> ().alpha; }
	static int Motor (string name) { return (int)Math.Round (Obj (name).GetComponent<HingeJoint2D> ().motor.motorSpeed); }

	/// <summary>other enters obj's trigger, or with touch collides with it.</summary>
	static void Hit (string obj, string other, bool touch = false) { Host.Contact (Obj (obj), Obj (other), touch); }

	static string[] Out (Action act)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter ();
		Console.SetOut (w);
		// The finally block puts the old writer back even when act throws, so later output does
		// not go into this StringWriter. Empty lines are dropped from the result.
		try {
			act ();
		} finally {
			Console.SetOut (old);
		}
		return w.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void Launch_FirstStartStoresTheDefaultsAndShowsTheMenu ()
	{
		MainScript ms = Launch ();
		// A first start stores 1 for all three of these keys, and the menu opens in one-button
		// mode with no mode chosen.
		Assert.Equal (new[] { 1, 1, 1 }, new[] { "firstStartStatus", "twoButtonsToggleStatus", "replaysToggleStatus" }.Select (PlayerPrefs.GetInt));
		Assert.True (ms.oneButtonMode && !ms.replayMode && !ms._1player && !ms._2players && !ms._penaltymode);
		Assert.True (Obj ("musicSource").GetComponent<AudioSource> ().enabled && Obj ("effectSourceBall").GetComponent<AudioSource> ().enabled);
		Assert.Equal (new[] { 1f, 1f, 0f, 0f }, new[] { "musicToggleSprite", "effectsToggleSprite", "replaysToggleSprite", "twoButtonsToggleSprite" }.Select (Alpha));
		Assert.True (Obj ("MenuGround").activeSelf);
		// 2.2 s later, the credit line has moved to local y -290.
		Engine.Step (2.2f);
		Assert.Equal (-290, Obj ("musicByComposer").transform.localPosition.y, 2);
	}

	[Fact]
	public void OnePlayerStart_PicksOneArenaResetsAndCuesTheWrestleWithTheBell ()
	{
		MainScript ms = Launch ();
		ms.blueTeamScore = 3;
		// Starting also requests an ad, clears the old score and moves WrestlePlayer to y -0.15.
		// The bell waits for the end of the cue.
		string[] log = Out (() => { Obj ("MainObj").SendMessage ("onePlayerStart"); Engine.Step (1.2f); });
		Assert.Contains ("Ad Requested - User", log);
		Assert.True (ms._1player && ms.cpuMode && !ms._2players && !ms.canWrestle);
		Assert.Single (ms.maps, m => m.activeSelf);
		Assert.False (Obj ("MenuGround").activeSelf);
		Assert.Equal (0, ms.blueTeamScore);
		Assert.Equal (-0.15f, Obj ("WrestlePlayer").transform.position.y, 3);
		Assert.Equal (0, Alpha ("MainMenuButtonsPanel"));
		Assert.Equal (1, Alpha ("onePlayer_oneButtonMode"));
		Assert.DoesNotContain ("sound: bell", log);
		// The cue ends in this 0.2 s after the first 1.2 s, and its only sound is the bell.
		log = Out (() => Engine.Step (0.2f));
		Assert.True (ms.canWrestle);
		Assert.Equal (new[] { "sound: bell" }, log);
	}

	[Fact]
	public void Bot_SpringsSolGotWhileSagGotSprings_ElseCrouchesOrSpringsByTurns ()
	{
		// A fixed seed makes the bot's random choices the same on every run.
		UnityEngine.Random.InitState (5);
		Launch ("onePlayerStart");
		SolKarakter sol = Obj ("SolGot").GetComponent<SolKarakter> ();
		// Eighty frames of 0.1 s each, sampling at every frame whether the bot's button is down.
		Func<bool[]> sample = () => Enumerable.Range (0, 80).Select (i => { Engine.Step (0.1f); return sol.buttonStatus (); }).ToArray ();
		bool[] alone = sample ();
		Assert.Contains (true, alone);
		Assert.Contains (false, alone);
		Engine.Press (KeyCode.UpArrow);
		Engine.Step (1.1f);
		// While UpArrow is held, the bot's button is down in all eighty samples.
		Assert.All (sample (), Assert.True);
		// Tilted past -140 degrees (Unity reports 210), the bot springs on every pass.
		Engine.Release (KeyCode.UpArrow);
		Obj ("WrestlePlayer").transform.eulerAngles = new Vector3 (0, 0, -150);
		Engine.Step (0.1f);
		Assert.All (sample (), Assert.True);
	}

	[Fact]
	public void TwoPlayerStart_ShowsTheHintOfTheButtonSetting ()
	{
		foreach (bool one in new[] { true, false }) {
			MainScript ms = Launch ();
			ms.oneButtonMode = one;
			Obj ("MainObj").SendMessage ("twoPlayerStart");
			Engine.Step (0.2f);
			Assert.True (ms._2players && !ms._1player && !ms.cpuMode);
			Assert.Single (ms.maps, m => m.activeSelf);
			// The hint shown follows oneButtonMode, so each pass relaunches before setting it.
			Assert.Equal (one ? 1 : 0, Alpha ("twoPlayers_oneButtonMode"));
			Assert.Equal (one ? 0 : 1, Alpha ("twoPlayers_TwoButtonsMode"));
		}
	}

	[Fact]
	public void PenaltyMode_SetsTheModeAndShowsItsHint ()
	{
		MainScript ms = Launch ();
		string[] log = Out (() => { Obj ("MainObj").SendMessage ("penaltyMode"); Engine.Step (0.2f); });
		Assert.True (ms._penaltymode && !ms._1player && !ms._2players);
		Assert.Equal (1, Alpha ("penaltyMode_oneButtonMode"));
		Assert.Equal (0, Alpha ("MainMenuButtonsPanel"));
		// Unlike the other starts, penaltyMode prints nothing, not even an ad request.
		Assert.Empty (log);
	}

	[Fact]
	public void Controls_KeysAndOneButtonHandlersDriveTheHingeMotors ()
	{
		Launch ();
		GameObject pad = Obj ("ControlButtonsPanel");
		Obj ("MainObj").SendMessage ("twoPlayerStart");
		// Before the match starts, the pad handler prints nothing.
		Assert.Empty (Out (() => pad.SendMessage ("twoplayersRed_onebuttonmodeKickHold")));
		Engine.Step (1.4f);
		// At rest, the Sag and Sol joints mirror each other: -3000 and 1200 against 3000 and
		// -1200.
		Assert.Equal (new[] { -3000, 1200, 3000, -1200 }, new[] { "SagBacak", "SagBaldir", "SolBacak", "SolBaldir" }.Select (Motor));
		Engine.Press (KeyCode.UpArrow);
		Engine.Press (KeyCode.W);
		Engine.Step (0.04f);
		// With both keys down, the Bacak joints stop and the Baldir joints go to -400 and 400.
		Assert.Equal (new[] { 0, -400, 0, 400 }, new[] { "SagBacak", "SagBaldir", "SolBacak", "SolBaldir" }.Select (Motor));
		Engine.Release (KeyCode.UpArrow);
		pad.SendMessage ("twoplayersBlue_onebuttonmodeKickRelease");
		Engine.Step (0.04f);
		// W is still held, yet after the pad's Blue release both Baldir joints read their rest
		// speeds again.
		Assert.Equal (new[] { 1200, -1200 }, new[] { "SagBaldir", "SolBaldir" }.Select (Motor));
		// The one-player pad hold plays the jump sound and, a frame later, drives SagBaldir as
		// UpArrow does.
		Assert.Equal (new[] { "sound: jump" }, Out (() => pad.SendMessage ("oneplayer_onebuttonmodeKickHold")));
		Engine.Step (0.04f);
		Assert.Equal (-400, Motor ("SagBaldir"));
	}

	[Fact]
	public void Goal_ScoresInSlowMotionOnceThenStartsTheNextRound ()
	{
		MainScript ms = Launch ("twoPlayerStart");
		// Two contacts of SolKafa with Ground score only once. The goal slows time to 1/3.3
		// (0.303), zooms the camera to 3.1 and spawns one Duman clone.
		string[] log = Out (() => { Hit ("SolKafa", "Ground"); Hit ("SolKafa", "Ground"); Engine.Step (0.1f); });
		Assert.Equal (1, ms.redTeamScore);
		Assert.Equal ("1", Obj ("RedScoreLabel").GetComponent<UILabel> ().text);
		Assert.Single (Engine.objects, o => o.name == "Duman(Clone)");
		Assert.Equal (1 / 3.3, Time.timeScale, 4);
		Assert.Equal (3.1f, Camera.main.orthographicSize);
		Assert.Equal ("redScore_", Obj ("whoScores").GetComponent<UISprite> ().spriteName);
		Assert.Equal (new[] { "sound: matchGoesOn" }, log);
		// By 3.4 s the slow motion and zoom are over but play is still held. 1.4 s more starts the
		// next round, with the score kept.
		Engine.Step (3.4f);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (5f, Camera.main.orthographicSize);
		Assert.False (ms.canWrestle || ms.canGoal);
		Engine.Step (1.4f);
		Assert.True (ms.canWrestle && ms.canGoal);
		Assert.Equal (1, ms.redTeamScore);
	}

	[Fact]
	public void FifthGoal_BringsUpTheWinScreenAndShowsTheAd ()
	{
		MainScript ms = Launch ("onePlayerStart");
		ms.blueTeamScore = 4;
		// Blue's fifth goal ends the match: time runs at 0.25, BlueWins drops to y 178 while
		// RedWins stays at 700, and matchOver replaces the matchGoesOn sound.
		string[] log = Out (() => { Hit ("SagKafa", "Ground"); Engine.Step (4.6f); });
		Assert.Equal ("5", Obj ("BlueScoreLabel").GetComponent<UILabel> ().text);
		Assert.True (ms.gameEndFlag);
		Assert.Equal (0.25, Time.timeScale, 4);
		Assert.Equal (1, Alpha ("EndGamePanel"));
		Assert.Equal (178, Obj ("BlueWins").transform.localPosition.y, 2);
		Assert.Equal (700, Obj ("RedWins").transform.localPosition.y, 2);
		Assert.Contains ("sound: matchOver", log);
		Assert.Contains ("ad: interstitial shown", log);
		Assert.DoesNotContain ("sound: matchGoesOn", log);
	}

	[Fact]
	public void WinScreen_RematchKeepsTheMode_MenuResetsEverything ()
	{
		MainScript ms = Launch ("twoPlayerStart");
		ms.blueTeamScore = 4;
		Hit ("SagKafa", "Ground");
		Engine.Step (4.6f);
		// A rematch keeps two-player mode but zeroes the score and puts BlueWins back at 700.
		Obj ("MainObj").SendMessage ("rematchButtonFunction_EndGame");
		Engine.Step (1.4f);
		Assert.True (ms._2players && ms.canWrestle && !ms.gameEndFlag);
		Assert.Equal (0, ms.blueTeamScore);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (700, Obj ("BlueWins").transform.localPosition.y, 2);
		ms.redTeamScore = 4;
		Assert.Contains ("ad: interstitial shown", Out (() => { Hit ("SolKafa", "Ground"); Engine.Step (4.6f); }));
		// Leaving to the menu resets the mode and the scores, hides every map and moves
		// WrestlePlayer to y 245.
		Obj ("MainObj").SendMessage ("whoWins_OutFunction");
		Engine.Step (0.6f);
		Assert.False (ms._2players || ms.gameEndFlag);
		Assert.Equal (0, ms.redTeamScore);
		Assert.Equal ("0", Obj ("RedScoreLabel").GetComponent<UILabel> ().text);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (245, Obj ("WrestlePlayer").transform.position.y);
		Assert.True (Obj ("MenuGround").activeSelf);
		Assert.DoesNotContain (ms.maps, m => m.activeSelf);
		Assert.Equal (new[] { 1f, 0f }, new[] { "MainMenuButtonsPanel", "EndGamePanel" }.Select (Alpha));
	}

	[Fact]
	public void Escape_PausesAMatchAndResumesIt ()
	{
		MainScript ms = Launch ();
		Obj ("MainObj").SendMessage ("onePlayerStart");
		// At 0.5 s in, the ready cue is still running; the pause freezes time and leaves
		// canWrestle false.
		Engine.Step (0.5f);
		Engine.Press (KeyCode.Escape);
		Engine.Step (3f);
		Assert.Equal (0, Time.timeScale);
		Assert.False (ms.canWrestle);
		Assert.Equal (new[] { 1f, 0f }, new[] { "InGamePanel", "onePlayer_oneButtonMode" }.Select (Alpha));
		// The resume button slides to local y 97 on pause and back to 537 on resume.
		Assert.Equal (97, Obj ("resumeButton").transform.localPosition.y, 2);
		Engine.Press (KeyCode.Escape);
		Engine.Step (1f);
		Assert.Equal (1, Time.timeScale);
		Assert.True (ms.canWrestle);
		Assert.Equal (new[] { 0f, 1f }, new[] { "InGamePanel", "onePlayer_oneButtonMode" }.Select (Alpha));
		Assert.Equal (537, Obj ("resumeButton").transform.localPosition.y, 2);
	}

	[Fact]
	public void PauseMenu_RematchRestartsAtZero_MenuLeavesTheMatch ()
	{
		MainScript ms = Launch ("onePlayerStart");
		Hit ("SagKafa", "Ground");
		// Five seconds after the goal, the next round is under way. The pause-menu rematch then
		// restores time at once, zeroes the score and restarts the ready cue.
		Engine.Step (5f);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Obj ("MainObj").SendMessage ("rematchButtonFunction_InGame");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("0", Obj ("BlueScoreLabel").GetComponent<UILabel> ().text);
		Assert.False (ms.canWrestle);
		// A second rematch from a pause in the ready cue starts the cue over.
		Engine.Step (0.5f);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		// This rematch comes 0.6 s into a cue that ends by 1.2–1.4 s. canWrestle still being false
		// 1 s later shows that the cue began again, and it ends within the next 0.4 s.
		Obj ("MainObj").SendMessage ("rematchButtonFunction_InGame");
		Engine.Step (1f);
		Assert.False (ms.canWrestle);
		Engine.Step (0.4f);
		Assert.True (ms._1player && ms.canWrestle);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Obj ("MainObj").SendMessage ("returnMenuinGame");
		Engine.Step (0.6f);
		Assert.False (ms._1player);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new[] { 1f, 0f }, new[] { "MainMenuButtonsPanel", "InGamePanel" }.Select (Alpha));
		Assert.True (Obj ("MenuGround").activeSelf);
		// Leaving from a pause in the ready cue: no wrestling and no cue on the menu.
		Obj ("MainObj").SendMessage ("onePlayerStart");
		Engine.Step (0.5f);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Obj ("MainObj").SendMessage ("returnMenuinGame");
		// Two seconds is well past the end of a cue, yet nothing starts wrestling once the menu is
		// back.
		Engine.Step (2f);
		Assert.False (ms.canWrestle);
		Assert.Equal (new[] { 0f, 0f }, new[] { "ready_Sprite", "wrestle_Sprite" }.Select (Alpha));
	}

	[Fact]
	public void Escape_OnTheMenuCountsDown_ASecondEscapeQuits ()
	{
		Launch ();
		UILabel counter = Obj ("quittimercounter").GetComponent<UILabel> ();
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.4f);
		// The first Escape on the menu opens the quit panel with a count of 3.
		Assert.Equal ("3", counter.text);
		Assert.Equal (1, Alpha ("quitPanel"));
		Obj ("MainObj").SendMessage ("quitBackFunction");
		Engine.Step (2f);
		// quitBackFunction closes the panel and stops the count at 3.
		Assert.Equal ("3", counter.text);
		Assert.Equal (0, Alpha ("quitPanel"));
		Engine.Press (KeyCode.Escape);
		Engine.Step (6.5f);
		// Left alone, the count runs down to 0 without quitting. The next Escape starts it again,
		// and an Escape while it runs quits.
		Assert.Equal ("0", counter.text);
		Engine.Press (KeyCode.Escape);
		Engine.Step (1.5f);
		Assert.False (Engine.quit);
		Assert.Equal ("2", counter.text);
		string[] log = Out (() => { Engine.Press (KeyCode.Escape); Engine.Step (0.1f); });
		Assert.True (Engine.quit);
		Assert.Equal (new[] { "App quit" }, log);
	}

	[Fact]
	public void Settings_TogglesFlipPrefs_ANewLaunchRestoresThem ()
	{
		MainScript ms = Launch ();
		Obj ("MainObj").SendMessage ("settingsMenuIn");
		Engine.Step (0.4f);
		Assert.Equal (1, Alpha ("SettingsPanel"));
		foreach (string toggle in new[] { "musicToggleFunction", "effectToggleFunction", "replaysToggleFunction", "twoButtonsToggleFunction" })
			Obj ("MainObj").SendMessage (toggle);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.4f);
		Assert.Equal (new[] { 0f, 0f }, new[] { "SettingsPanel", "quitPanel" }.Select (Alpha));
		// After the flips, replaysToggleStatus 0 goes with replayMode true and
		// twoButtonsToggleStatus 0 goes with oneButtonMode false. The music and effects statuses
		// read 1 while their sources are off.
		Assert.Equal (new[] { 1, 1, 0, 0 }, new[] { "musicToggleStatus", "effectToggleStatus", "replaysToggleStatus", "twoButtonsToggleStatus" }.Select (PlayerPrefs.GetInt));
		Assert.True (ms.replayMode && !ms.oneButtonMode);
		Assert.False (Obj ("musicSource").GetComponent<AudioSource> ().enabled);
		// A relaunch that keeps PlayerPrefs brings back the same modes, silent sources and toggle
		// sprites.
		ms = Launch (first: false);
		Assert.True (ms.replayMode && !ms.oneButtonMode);
		Assert.False (Obj ("musicSource").GetComponent<AudioSource> ().enabled || Obj ("effectSource").GetComponent<AudioSource> ().enabled);
		Assert.Equal (new[] { 0f, 0f, 1f, 1f }, new[] { "musicToggleSprite", "effectsToggleSprite", "replaysToggleSprite", "twoButtonsToggleSprite" }.Select (Alpha));
		Assert.Equal (2, Obj ("effectsToggleSprite").transform.localScale.x);
	}

	[Fact]
	public void Replays_EachRoundRecords_AGoalStopsIt_ButtonsReachEveryplay ()
	{
		MainScript ms = Launch ();
		UISprite button = Obj ("everyPlayOpenButton").GetComponent<UISprite> ();
		Assert.Equal (0, button.alpha);
		Obj ("MainObj").SendMessage ("replaysToggleFunction");
		string[] log = Out (() => { Obj ("MainObj").SendMessage ("twoPlayerStart"); Engine.Step (1.4f); });
		// With replays on, a start tints the replay button (blue 253/255), shows it and begins
		// recording.
		Assert.Equal (253 / 255f, button.color.b, 4);
		Assert.Equal (1, button.alpha);
		Assert.Contains ("replay: recording started", log);
		Assert.True (Everyplay.IsRecording ());
		Hit ("SolKafa", "Ground");
		// Recording stops within 2.8 s of the goal and is back on by 3.5 s.
		Engine.Step (2.8f);
		Assert.False (Everyplay.IsRecording ());
		Engine.Step (0.7f);
		Assert.True (Everyplay.IsRecording ());
		// watchGoal and faceShare both play the last recording, and openEveryPlay opens the panel.
		log = Out (() => { foreach (string m in new[] { "watchGoal", "faceShare", "openEveryPlay" }) Obj ("MainObj").SendMessage (m); });
		Assert.Equal (new[] { "replay: playing the last recording", "replay: playing the last recording", "replay: panel opened" }, log);
	}

	[Fact]
	public void Ads_RequestedAtAMatchStart_ShownOnLeavingIt ()
	{
		Launch ();
		Assert.Contains ("Ad Requested - User", Out (() => Obj ("MainObj").SendMessage ("twoPlayerStart")));
		Assert.Contains ("ad: interstitial shown", Out (() => Obj ("MainObj").SendMessage ("returnMenuinGame")));
	}

	[Fact]
	public void Sounds_EachCallPlaysItsClip_NoneWhileEffectsAreOff ()
	{
		Launch ();
		Action all = () => {
			foreach (string m in new[] { "PlayJump", "PotayaCarpma" })
				Obj ("effectSource").SendMessage (m);
			foreach (string m in new[] { "tekdongcal", "MacBittiFunc", "MacdevamFunc", "PlayBallHit" })
				Obj ("effectSourceBall").SendMessage (m);
		};
		// Each message prints one clip, in call order: PlayJump gives jump, PotayaCarpma
		// goalPostHit, tekdongcal bell, MacBittiFunc matchOver, MacdevamFunc matchGoesOn and
		// PlayBallHit ballHit.
		Assert.Equal (new[] { "jump", "goalPostHit", "bell", "matchOver", "matchGoesOn", "ballHit" }.Select (c => "sound: " + c), Out (all));
		Obj ("MainObj").SendMessage ("effectToggleFunction");
		// With effects toggled off, both sources stay silent.
		Assert.Empty (Out (all));
	}

	[Fact]
	public void Escape_ClosesAnOpenCustomizationPanelBeforeSettings ()
	{
		MainScript ms = Launch ();
		Obj ("MainObj").SendMessage ("settingsMenuIn");
		ms.redCostimizeEnable = ms.blueCostimizeEnable = true;
		Obj ("RedCustomPanel").GetComponent<UIWidget> ().alpha = Obj ("BlueCustomPanel").GetComponent<UIWidget> ().alpha = 1;
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.4f);
		// The first Escape closes only the red panel; the second closes the blue one, leaving
		// settings open and the quit panel shut.
		Assert.True (!ms.redCostimizeEnable && ms.blueCostimizeEnable);
		Assert.Equal (new[] { 0f, 1f, 1f }, new[] { "RedCustomPanel", "BlueCustomPanel", "SettingsPanel" }.Select (Alpha));
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.4f);
		Assert.False (ms.blueCostimizeEnable);
		Assert.Equal (new[] { 0f, 1f, 0f }, new[] { "BlueCustomPanel", "SettingsPanel", "quitPanel" }.Select (Alpha));
	}

	[Fact]
	public void TwoButtonHandlers_KickTheirOwnBallPlayer_TheScenesFeetReportTheGround ()
	{
		Launch ();
		GameObject pad = Obj ("ControlButtonsPanel");
		pad.SendMessage ("oneplayerRed_twobuttonsmode1KickHold");
		pad.SendMessage ("twoplayersBlue_twobuttonsmode2KickHold");
		// Each handler drives only its own player. The red mode-1 hold sets both RedPlayer1 legs
		// to 1000, the blue mode-2 hold sets BluePlayer2's left leg to -1000, and the others stay
		// at 0.
		Assert.Equal (new[] { 1000, 1000, 0, -1000, 0 }, new[] { "RedPlayer1/RightLeg", "RedPlayer1/LeftLeg", "RedPlayer2/LeftLeg", "BluePlayer2/LeftLeg", "BluePlayer1/LeftLeg" }.Select (Motor));
		Assert.Equal (0, Obj ("RedPlayer1").GetComponent<Rigidbody2D> ().velocity.y);
		Hit ("RedPlayer1/RightFoot", "Ground");
		pad.SendMessage ("twoplayersRed_twobuttonsmode1KickHold");
		// With a RedPlayer1 foot on Ground, the hold adds 60 in y.
		Assert.Equal (60, Obj ("RedPlayer1").GetComponent<Rigidbody2D> ().velocity.y, 3);
		pad.SendMessage ("oneplayerRed_twobuttonsmode2KickRelease");
		pad.SendMessage ("twoplayersBlue_twobuttonsmode2KickRelease");
		// The releases set RedPlayer2's left leg to -1000 and BluePlayer2's to 1000, leaving
		// RedPlayer1's at its hold speed.
		Assert.Equal (new[] { 1000, -1000, 1000 }, new[] { "RedPlayer1/LeftLeg", "RedPlayer2/LeftLeg", "BluePlayer2/LeftLeg" }.Select (Motor));
	}

	[Fact]
	public void Ball_FirstHitFromAnAirbornePlayerSendsItAway_FadeBlinksAndRearmsIt ()
	{
		Launch ();
		Rigidbody2D ball = Obj ("Top").GetComponent<Rigidbody2D> ();
		Hit ("RedPlayer1/LeftFoot", "Ground");
		Hit ("Top", "RedPlayer1/Head", true);
		Hit ("Top", "BluePlayer1/Head", true);
		// Neither head contact before the first fade moves the ball.
		Assert.Equal ("(0.00, 0.00)", ball.velocity.ToString ());
		Obj ("Top").SendMessage ("startFade");
		Assert.True (ball.isKinematic);
		Engine.Step (0.3f);
		// startFade makes the ball kinematic at once. At 0.3 s the ball and its shadow are hidden,
		// at 0.5 s the ball shows again, and by 1.9 s it is no longer kinematic.
		Assert.False (Obj ("Top").GetComponent<SpriteRenderer> ().enabled || Obj ("TopShadow").GetComponent<SpriteRenderer> ().enabled);
		Engine.Step (0.2f);
		Assert.True (Obj ("Top").GetComponent<SpriteRenderer> ().enabled);
		Engine.Step (1.4f);
		Assert.False (ball.isKinematic);
		Hit ("Top", "RedPlayer2/LeftArm", true);
		// A red arm sends the ball left and up (x -14..-8, y 7..13); a blue leg later sends it
		// right (x 8..14).
		Assert.InRange (ball.velocity.x, -14, -8);
		Assert.InRange (ball.velocity.y, 7, 13);
		Obj ("Top").SendMessage ("startFade");
		Engine.Step (1.9f);
		Hit ("Top", "BluePlayer2/RightLeg", true);
		Assert.InRange (ball.velocity.x, 8, 14);
		Obj ("Top").SendMessage ("startFade");
		Engine.Step (0.3f);
		Obj ("Top").SendMessage ("stopFade");
		Engine.Step (2f);
		// A stopFade 0.3 s into a fade leaves the ball kinematic and hidden after 2 s more.
		Assert.True (ball.isKinematic);
		Assert.False (Obj ("Top").GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void Ball_BoostsCapsPostSoundAndTheMenuNudge ()
	{
		Launch ();
		Rigidbody2D ball = Obj ("Top").GetComponent<Rigidbody2D> ();
		Engine.Step (5f);
		// Left alone on the menu, the ball gets a nudge to (0, 2).
		Assert.Equal ("(0.00, 2.00)", ball.velocity.ToString ());
		string[] log = Out (() => Hit ("Top", "Pota", true));
		// One post contact prints goalPostHit six times, then ballHit once.
		Assert.Equal (Enumerable.Repeat ("sound: goalPostHit", 6).Append ("sound: ballHit"), log);
		ball.velocity = new Vector2 (3, 2);
		Hit ("Top", "BluePlayer1/LeftArm", true);
		// A BluePlayer1 arm doubles the velocity, from (3, 2) to (6, 4); a leg then multiplies it
		// by 1.25, to (7.5, 5).
		Assert.Equal ("(6.00, 4.00)", ball.velocity.ToString ());
		Hit ("Top", "BluePlayer1/RightLeg", true);
		Assert.Equal ("(7.50, 5.00)", ball.velocity.ToString ());
		Hit ("Top", "RedPlayer2/Head", true);
		Engine.Step (0.02f);
		// After a RedPlayer2 head contact and one frame, the ball moves at (10, 10).
		Assert.Equal ("(10.00, 10.00)", ball.velocity.ToString ());
		ball.velocity = new Vector2 (-30, 30);
		Engine.Step (0.02f);
		// One frame caps (-30, 30) to x -10 and y 12.5.
		Assert.Equal ("(-10.00, 12.50)", ball.velocity.ToString ());
		ball.velocity = new Vector2 (0, -30);
		Obj ("MainObj").SendMessage ("twoPlayerStart");
		Engine.Step (5f);
		// Once a match has started, five seconds leave (0, -30) untouched: no nudge and no cap.
		Assert.Equal ("(0.00, -30.00)", ball.velocity.ToString ());
	}

	[Fact]
	public void AreaEffector_SlowsTheBallInAGoalZone_OnceASecond ()
	{
		Launch ();
		Rigidbody2D ball = Obj ("Top").GetComponent<Rigidbody2D> ();
		ball.velocity = new Vector2 (9, 7.2f);
		Hit ("areaEffectorRight", "RedPlayer1");
		Hit ("areaEffectorRight", "Top");
		Hit ("areaEffectorRight", "Top");
		// A player entering changes nothing. The ball's first entry divides (9, 7.2) by 3.6 to
		// give (2.5, 2), and a second entry within the same second does nothing.
		Assert.Equal ("(2.50, 2.00)", ball.velocity.ToString ());
		Hit ("areaEffectorLeft", "Top");
		// The left zone has its own timer, so it divides again, giving y = 2 / 3.6.
		Assert.Equal (2 / 3.6, ball.velocity.y, 4);
		Engine.Step (1.04f);
		ball.velocity = new Vector2 (9, 7.2f);
		Hit ("areaEffectorRight", "Top");
		Assert.Equal ("(2.50, 2.00)", ball.velocity.ToString ());
	}

	[Fact]
	public void Host_RunsTypedCommandsUntilTheGameQuits ()
	{
		PlayerPrefs.DeleteAll ();
		Scene.Build ();
		// click sends a message, wait steps time, show prints a member, an object or the clock,
		// trigger makes a contact and press presses a key. The final show prints nothing because
		// the second Escape has already quit.
		string[] log = Out (() => Host.Run (new StringReader (string.Join ("\n", "click MainObj twoPlayerStart", "wait 1.5",
			"show MainObj MainScript.canWrestle", "trigger SolKafa Ground", "show", "wait 3.5", "show RedScoreLabel", "fly MainObj",
			"show Nowhere", "click MainObj returnMenuinGame", "press Escape", "wait 0.1", "press Escape", "wait 0.1", "show"))));
		Assert.Equal (new[] {
			"Ad Requested - User", "sound: bell", "MainObj MainScript.canWrestle = True", "sound: matchGoesOn", "timeScale 0.303, time 1.70",
			"red wrestle !", "RedScoreLabel: active True, position (0.00, 0.00, 0.00), scale (1.00, 1.00, 1.00), alpha 1.00, text \"1\"",
			"unknown command: fly MainObj", "no object Nowhere", "ad: interstitial shown", "Ad Showd - User", "App quit" }, log);
	}

	// The rules the game rests on.
	[Fact]
	public void OnePush_ALandingAndAPressPushOnce_TheFirstPushUsesUpBothTillTheNextRound ()
	{
		MainScript ms = Launch ("twoPlayerStart");
		Rigidbody2D sag = Obj ("SagBacak").GetComponent<Rigidbody2D> (), sol = Obj ("SolBacak").GetComponent<Rigidbody2D> ();
		Engine.Press (KeyCode.UpArrow);
		Engine.Step (0.04f);
		// UpArrow alone, before any landing, pushes nothing.
		Assert.Equal ("(0.00, 0.00)", sag.velocity.ToString ());
		Hit ("SagBacak", "Ground", true);
		Hit ("SolBacak", "Ground", true);
		Engine.Step (0.04f);
		// The landings and the held key push SagBacak to (-600, 1400).
		Assert.Equal ("(-600.00, 1400.00)", sag.velocity.ToString ());
		Engine.Press (KeyCode.W);
		Hit ("SagBacak", "Ground", true);
		Engine.Press (KeyCode.UpArrow);
		Engine.Step (0.04f);
		Assert.Equal ("(0.00, 0.00)", sol.velocity.ToString ());
		// That first push used up both sides: a new Sag landing and both keys move neither leg.
		Assert.Equal ("(-600.00, 1400.00)", sag.velocity.ToString ());
		ms.nextRoundforWrestle ();
		Engine.Step (1.4f);
		Hit ("SolBacak", "Ground", true);
		Engine.Press (KeyCode.UpArrow);
		Engine.Press (KeyCode.W);
		Engine.Step (0.04f);
		Assert.Equal ("(0.00, 0.00)", sag.velocity.ToString ());
		// After the next round the Sol side pushes, mirrored at (600, 1400). Sag never landed, and
		// its landing afterwards still moves nothing.
		Assert.Equal ("(600.00, 1400.00)", sol.velocity.ToString ());
		Hit ("SagBacak", "Ground", true);
		Engine.Step (0.04f);
		Assert.Equal ("(0.00, 0.00)", sag.velocity.ToString ());
	}

	[Fact]
	public void GameEnd_StopsScoringAndPauseEvenAfterCanGoalReturns ()
	{
		MainScript ms = Launch ("twoPlayerStart");
		ms.blueTeamScore = 4;
		Hit ("SagKafa", "Ground");
		Engine.Step (9f);
		// 9 s after the final goal canGoal is back, yet later goals do not count, no second Duman
		// clone appears and Escape does not pause.
		Assert.True (ms.canGoal && ms.gameEndFlag);
		Hit ("SolKafa", "Ground");
		Hit ("SagKafa", "Ground");
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.Equal (new[] { 0, 5 }, new[] { ms.redTeamScore, ms.blueTeamScore });
		Assert.Single (Engine.objects, o => o.name == "Duman(Clone)");
		Assert.Equal (0.25, Time.timeScale, 4);
		Assert.Equal (0, Alpha ("InGamePanel"));
	}

	[Fact]
	public void Escape_IsIgnoredWhileTheGoalOverlayPlays ()
	{
		Launch ("twoPlayerStart");
		Hit ("SolKafa", "Ground");
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.5f);
		// Half a second into the goal overlay, Escape has not paused; 3 s later, it does.
		Assert.Equal (1 / 3.3, Time.timeScale, 4);
		Assert.Equal (0, Alpha ("InGamePanel"));
		Engine.Step (3f);
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.Equal (0, Time.timeScale);
	}
}
