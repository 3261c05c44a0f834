/*
 * Runs the whole match flow from one component. Start clears the shared mode and panel flags and
 * launches startInit, which restores the audio, replay and button-mode settings from PlayerPrefs.
 * Update polls Escape every frame and routes it by those flags to closing a panel, the quit
 * countdown, pause or resume. newRound and nextRoundforWrestle pick a random map and run the
 * ready/wrestle cue coroutine that opens canWrestle. The red and blue wrestle coroutines score a
 * point, play a slowed goal banner, then start the next round or, at goalThreshold, the end
 * screen. Most UI objects are looked up by scene name with GameObject.Find on each call.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class MainScript : MonoBehaviour {
	
	public List<GameObject> handsArray = new List<GameObject>();
	
	
	/// <summary>
	/// Update treats the state with none of _1player, _2players and _penaltymode set as the menu,
	/// and any of them set as a match. canGoal and canAutTrig are cooldown gates that the
	/// flag-changer coroutines close for 2.3 s and 3.6 s.
	/// </summary>
	public bool _1player, _2players, _penaltymode, replayMode, oneButtonMode, endlessMode, canGoal, canAutTrig ,gameEndFlag;
    public bool redCostimizeEnable, blueCostimizeEnable, cpuMode, canWrestle ;
	/// <summary>
	/// Base game speed, restored after pause, slow motion and end screens. The slowed speeds derive
	/// from it: with 1, a goal sequence runs at 1/3.3 ≈ 0.30 and a win screen at 0.25.
	/// </summary>
	public float _timeScale;
	
    public AnimationCurve easeCurveIn, easeCurveOut; 

    /// <summary>
    /// backButtons needs at least one entry, because Start reads backButtons[0]'s local x. maps
    /// needs at least four, because mapKapa and mapSec index 0 to 3.
    /// </summary>
    public GameObject [] backButtons, maps;
	/// <summary>
	/// Every label in this array and in redScoreStatusLabel mirrors its team's score. Both resets
	/// set them to "0", and each goal sets them to the new score.
	/// </summary>
	public GameObject [] blueScoreStatusLabel;
	public GameObject zeminmenu; 
	public GameObject [] redScoreStatusLabel;
	public static float redKaleXPos, saverTopPos, saverRightPosX,saverRightPosY, blueKaleXPos, saverLeftPosX, saverLeftPosY ;
	public GameObject _Top ;
	public GameObject settingsButton;
	public GameObject settingsButtonShadow;
    public GameObject blueKale;
	public GameObject redKale;

    /// <summary>
    /// Update rewrites goalThreshold every frame: 5 normally and 500 when endlessMode is set. A
    /// match ends only when a score equals it exactly.
    /// </summary>
    public int blueTeamScore, redTeamScore, goalThreshold;
	/// <summary>
	/// Of these counters, only totalGoalCount is incremented here, once per goal. Both reset
	/// methods zero all six.
	/// </summary>
	public int totalGoalCount, totalBoundCount, redTeamNearGoal, blueTeamNearGoal, redTeamTotalKick, blueTeamTotalKick;

	/// <summary>
	/// Captured once in Start, before any tween moves the buttons. The in-tweens return to these
	/// values plus a small offset.
	/// </summary>
	private float currentBackButtonPositionX, currentBackButtonShadowPositionX;
	/// <summary>
	/// Alternates the side the replay button exits to after each goal. It starts true, so the first
	/// exit goes to x 1200 and the next to x -1200.
	/// </summary>
	private bool everyPlayButtonOnRight;
    /// <summary>
    /// stoppedFlag marks pause, quitFlag an open quit window and settingsOpenFlag the open settings
    /// panel. goalWidgetEnable marks a running goal sequence. While ayakgeridetutucu is true,
    /// Update calls oturt on both characters every frame.
    /// </summary>
    private bool stoppedFlag, quitFlag, settingsOpenFlag, goalWidgetEnable,playersUpdateReset,ayakgeridetutucu;
	


	//start Coroutine
	private IEnumerator musicByRoutin () {
		// After 0.1 s, the credit slides to y -290 over 2 s with the in-curve. It rests there 10
		// s, then slides to y -440 with the out-curve.
		yield return new WaitForSeconds (0.1f);
		TweenPosition mscby = TweenPosition.Begin(GameObject.Find("musicByComposer"),2,new Vector3(-26f,-290f,0f));
		mscby.animationCurve = easeCurveIn;
		yield return new WaitForSeconds (10f);
		TweenPosition mscby2 = TweenPosition.Begin(GameObject.Find("musicByComposer"),2,new Vector3(-26f,-440f,0f));
		mscby2.animationCurve = easeCurveOut;
		
		
		
	}
    void Start() {
		StartCoroutine("musicByRoutin");
		
		// Keeps the screen awake during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		zeminmenu.gameObject.SetActive(true);
		// Every mode and panel flag starts cleared, so Update handles Escape as on the menu until
		// a mode is chosen.
		_1player = _2players = _penaltymode = ayakgeridetutucu = oneButtonMode = canWrestle = replayMode = redCostimizeEnable = playersUpdateReset =  blueCostimizeEnable = gameEndFlag = cpuMode = goalWidgetEnable = stoppedFlag = settingsOpenFlag = quitFlag = false;
		// Both cooldown gates start open, and the replay button's first exit side is the right.
		canGoal = everyPlayButtonOnRight = canAutTrig = true;
		endlessMode = false;
		// Read here, before anything tweens the back and settings buttons, so the in-tweens have a
		// fixed home.
		currentBackButtonPositionX = backButtons[0].gameObject.transform.localPosition.x;
		currentBackButtonShadowPositionX = settingsButtonShadow.gameObject.transform.localPosition.x;
		// Settings restoration runs in this coroutine after a 0.1 s wait, not within Start.
		StartCoroutine ("startInit");
		// Every WaitForSeconds in this class runs on scaled time, so this value also sets how long
		// the credit, cue and cooldown coroutines take in real time.
		Time.timeScale = _timeScale;
    }
	//resetAllVariables
	public void resetAllVariablesForQuit () {
		// A cue left running would later set canWrestle to true and clear ayakgeridetutucu,
		// undoing this reset, so it is stopped first.
		stopCue ();
		_1player = _2players = _penaltymode = canWrestle = goalWidgetEnable = ayakgeridetutucu = gameEndFlag = quitFlag = redCostimizeEnable = blueCostimizeEnable = cpuMode = stoppedFlag = settingsOpenFlag  = false;
		canGoal = canAutTrig = true;
		blueTeamScore = redTeamScore = totalGoalCount = totalBoundCount = redTeamNearGoal= blueTeamNearGoal=redTeamTotalKick=blueTeamTotalKick=0;
		// Label text is reset along with the integers, so the HUD shows 0 before the next goal
		// rewrites it.
		for (int i = 0; i < blueScoreStatusLabel.Length; i++) {
			blueScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = "0";
		}
		for (int i = 0; i < redScoreStatusLabel.Length; i++) {
			redScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = "0";
		}

		// Map_OutFunction only delegates to playersOut, which moves WrestlePlayer to (0, 245, 0).
		Map_OutFunction();
	}

	//resetAllVariables
	public void resetAllVariablesForStart () {
		canGoal = true;
		// canWrestle stays false until the cue coroutine reaches its wrestle step.
		canWrestle = false;
		canAutTrig = true;
		stoppedFlag = settingsOpenFlag = gameEndFlag = quitFlag = redCostimizeEnable = blueCostimizeEnable = goalWidgetEnable = false;
		blueTeamScore = redTeamScore = totalGoalCount = totalBoundCount = redTeamNearGoal=blueTeamNearGoal=redTeamTotalKick=blueTeamTotalKick=0;
		for (int i = 0; i < blueScoreStatusLabel.Length; i++) {
			blueScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = "0";
		}
		for (int i = 0; i < redScoreStatusLabel.Length; i++) {
			redScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = "0";
		}
	}






	//start initilization
	private IEnumerator startInit () {
		//firstStartSettingsReset
		yield return new WaitForSeconds (0.1f);
		// PlayerPrefs.GetInt returns 0 for a missing key, so this block runs on the first launch
		// and then never again. In every toggle pref 0 means on and 1 means off, so a first launch
		// starts with replays off and one-button mode on.
		if(PlayerPrefs.GetInt("firstStartStatus") == 0) {
			PlayerPrefs.SetInt ("twoButtonsToggleStatus", 1);
			PlayerPrefs.SetInt ("replaysToggleStatus", 1);
			PlayerPrefs.SetInt ("firstStartStatus", 1);
		}
		//settingsRestore
		if (PlayerPrefs.GetInt ("musicToggleStatus") == 0) {
			GameObject.Find ("musicSource").gameObject.GetComponent<AudioSource> ().enabled = true;
		} else {
			// For an off setting, the source is disabled and the toggle sprite is hidden. Adding
			// (1,1,1) takes a sprite at scale 1 to 2, the scale the toggle functions use for off.
			GameObject.Find ("musicSource").gameObject.GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("musicToggleSprite").gameObject.GetComponent<UISprite> ().alpha = 0f;
			GameObject.Find ("musicToggleSprite").gameObject.transform.localScale += new Vector3 (1, 1, 1);
		}
		if(PlayerPrefs.GetInt("effectToggleStatus") == 0) {
			GameObject.Find ("effectSource").gameObject.GetComponent<AudioSource> ().enabled = true;
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<AudioSource> ().enabled = true;
		} else {
			GameObject.Find ("effectSource").gameObject.GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("effectsToggleSprite").gameObject.GetComponent<UISprite> ().alpha = 0f;
			GameObject.Find ("effectsToggleSprite").gameObject.transform.localScale += new Vector3 (1, 1, 1);
		}

		if (PlayerPrefs.GetInt ("replaysToggleStatus") == 0) {
			// replayMode drives the per-frame tint of the replay button in Update and gates every
			// recording call below.
			replayMode = true;
			
		} else {
			GameObject.Find ("replaysToggleSprite").gameObject.GetComponent<UISprite> ().alpha = 0f;
			GameObject.Find ("replaysToggleSprite").gameObject.transform.localScale += new Vector3 (1, 1, 1);
			replayMode = false;

		}

		if (PlayerPrefs.GetInt ("twoButtonsToggleStatus") == 0) {
			// Pref 0 means two buttons, so oneButtonMode is the inverse of the stored choice.
			oneButtonMode = false;			
		} else {
			GameObject.Find ("twoButtonsToggleSprite").gameObject.GetComponent<UISprite> ().alpha = 0f;
			GameObject.Find ("twoButtonsToggleSprite").gameObject.transform.localScale += new Vector3 (1, 1, 1);
			oneButtonMode = true;


		}
		// Same rule that Update applies every frame; here it first takes effect after the 0.1 s
		// wait.
		if (endlessMode) {
			goalThreshold = 500;
		} else {
			goalThreshold = 5;
		}
	}//end of coroutine
    /// <summary>
    /// Starts a fresh ready/wrestle cue. stopCue runs first, so only one cue coroutine is alive at
    /// a time. Both characters' sagTekHak and solTekHak are then set true on every reset.
    /// </summary>
    public void playersReset() {
		stopCue ();
		StartCoroutine("playerresetupdatechanger");

		GameObject.Find ("SagGot").gameObject.GetComponent<SagKarakter> ().sagTekHak = true;
		GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter> ().solTekHak = true;

		

    }



	/// <summary>
	/// Stops a ready/wrestle cue that is still running, paused or not, and hides its sprites, so that
	/// it can neither cut a new cue short nor allow wrestling on the menu.
	/// </summary>
	private void stopCue () {
		StopCoroutine ("playerresetupdatechanger");
		TweenScale.Begin (GameObject.Find ("ready_Sprite"), 0.2f, new Vector3 (0, 0, 0));
		TweenAlpha.Begin (GameObject.Find ("ready_Sprite"), 0.25f, 0f);
		TweenScale.Begin (GameObject.Find ("wrestle_Sprite"), 0.2f, new Vector3 (0, 0, 0));
		TweenAlpha.Begin (GameObject.Find ("wrestle_Sprite"), 0.25f, 0f);
	}

	/// <summary>
	/// Timeline in scaled time: at 0 s wrestling is disabled, the player is reset and ready shows.
	/// At 0.1 s FreezeOut starts on the Reset component. At 1.3 s ready hides, wrestle shows, a
	/// sound plays and canWrestle opens. At 2.5 s wrestle hides. The cue stretches under slow
	/// motion and halts while paused.
	/// </summary>
	private IEnumerator playerresetupdatechanger () {

		canWrestle = false;
        GameObject.Find("WrestlePlayer").gameObject.GetComponent<Reset>().resetPlayer();
		// While this is true, Update calls oturt on both characters each frame, until the wrestle
		// step below clears it.
		ayakgeridetutucu = true;

		TweenScale.Begin (GameObject.Find ("ready_Sprite"), 0.2f, new Vector3 (1, 1, 1));
		TweenAlpha.Begin (GameObject.Find ("ready_Sprite"), 0.25f, 1f);
		yield return new WaitForSeconds(0.1f);
			// Started by name on the Reset component, so this cue's StopCoroutine does not stop
			// FreezeOut.
			GameObject.Find("WrestlePlayer").gameObject.GetComponent<Reset>().StartCoroutine("FreezeOut");
			yield return new WaitForSeconds(1.2f);
			TweenScale.Begin (GameObject.Find ("ready_Sprite"), 0.2f, new Vector3 (0, 0, 0));
			TweenAlpha.Begin (GameObject.Find ("ready_Sprite"), 0.25f, 0f);



			TweenScale.Begin (GameObject.Find ("wrestle_Sprite"), 0.2f, new Vector3 (1, 1, 1));
			TweenAlpha.Begin (GameObject.Find ("wrestle_Sprite"), 0.25f, 1f);
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().tekdongcal ();
			// canWrestle opens and the per-frame oturt calls stop in the same step as the wrestle
			// sprite appears.
			canWrestle = true;
			ayakgeridetutucu = false;

			yield return new WaitForSeconds(1.2f);
			TweenScale.Begin (GameObject.Find ("wrestle_Sprite"), 0.2f, new Vector3 (0, 0, 0));
			TweenAlpha.Begin (GameObject.Find ("wrestle_Sprite"), 0.25f, 0f);
			yield return new WaitForSeconds (0.05f);
	



	
	}
	/// <summary>
	/// Places WrestlePlayer at world (0, 245, 0). Map_OutFunction calls this when a match is left.
	/// </summary>
	public void playersOut() {
		GameObject.Find("WrestlePlayer").gameObject.transform.position = new Vector3(0f,245f,0f);
	}
	




    /// <summary>
    /// Per-frame work: tints the replay button by replayMode, calls oturt while ayakgeridetutucu is
    /// set, routes Escape by priority and refreshes goalThreshold.
    /// </summary>
    void Update() {
		if (replayMode) {
			// Colour (0, 180/255, 253/255, 1) when replays are on, fully transparent when off.
			GameObject.Find ("everyPlayOpenButton").gameObject.GetComponent<UISprite> ().color = new Vector4 (0f, 180f / 255f, 253f / 255f, 1f);
		}else {

			GameObject.Find ("everyPlayOpenButton").gameObject.GetComponent<UISprite> ().color = new Vector4 (0f, 0f, 0f, 0f);
		
		}
		if(ayakgeridetutucu){
			GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter> ().oturt ();
			GameObject.Find ("SagGot").gameObject.GetComponent<SagKarakter> ().oturt ();
		}
				// Only the first matching state handles Escape: the red panel, then the blue
				// panel, then settings, then the menu, then a match. So Escape in a match with
				// settings open only closes settings.
				if (redCostimizeEnable) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				gameObject.GetComponent<Customization>().RedCustomPanelOut();
			}
				} else if (blueCostimizeEnable) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				gameObject.GetComponent<Customization>().BlueCustomPanelOut();
			}
				} else if (settingsOpenFlag) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				settingsMenuOut();
				
			}
				} else if (!_1player && !_2players && !_penaltymode) {
			// The first Escape on the menu shows "3" and starts the countdown, which sets
			// quitFlag. A second Escape while quitFlag is true quits. Once the countdown ends,
			// quitFlag is false again and Escape restarts it.
			if (Input.GetKeyDown (KeyCode.Escape) && !quitFlag) {
				GameObject.Find ("quittimercounter").gameObject.GetComponent<UILabel> ().text = "3";
				StartCoroutine ("quitFunction");
            } else if (Input.GetKeyDown(KeyCode.Escape) && quitFlag) {
                Application.Quit();
				Debug.Log ("App quit");
            }
				} else if (_1player || _2players || _penaltymode) {
			// Escape toggles pause in a match, but not after the match has ended or during a goal
			// sequence, when those sequences are setting the time scale themselves.
			if (Input.GetKeyDown (KeyCode.Escape) && !stoppedFlag && !gameEndFlag &&!goalWidgetEnable) {
				stopFunction ();
			} else if (Input.GetKeyDown (KeyCode.Escape) && stoppedFlag && !gameEndFlag && !goalWidgetEnable) {
                contiuneFunction();
            }
        }
		// Because this runs every frame, any other value written to goalThreshold is overwritten.
		// A change to endlessMode applies on the next frame.
		if (endlessMode) {
			goalThreshold = 500;
		} else {
			goalThreshold = 5;
		}
    }//eofU
    /// <summary>
    /// Each In/Out pair fades one mode's control overlay to alpha 1 or 0 over 0.1 s. stopFunction
    /// hides all five, and contiuneFunction shows the one matching the mode flags.
    /// </summary>
    public void oneplayer_onebuttonIn() {
		TweenAlpha.Begin (GameObject.Find ("onePlayer_oneButtonMode"), 0.1f, 1f);
	}
    public void oneplayer_onebuttonOut() {
		TweenAlpha.Begin (GameObject.Find ("onePlayer_oneButtonMode"), 0.1f, 0f);

	}
        
    public void oneplayer_twobuttonsIn() {
		TweenAlpha.Begin (GameObject.Find ("onePlayer_twoButtonsMode"), 0.1f, 1f);
    }

    public void oneplayer_twobuttonsOut() {
		TweenAlpha.Begin (GameObject.Find ("onePlayer_twoButtonsMode"), 0.1f, 0f);

    }
    public void twoplayers_onebuttonIn() {
		TweenAlpha.Begin (GameObject.Find ("twoPlayers_oneButtonMode"), 0.1f, 1f);

	}
    public void twoplayers_onebuttonOut() {
		TweenAlpha.Begin (GameObject.Find ("twoPlayers_oneButtonMode"), 0.1f, 0f);

	}
    public void twoplayers_twobuttonsIn() {
		TweenAlpha.Begin (GameObject.Find ("twoPlayers_TwoButtonsMode"), 0.1f, 1f);

	}
    public void twoplayers_twobuttonsOut() {
		TweenAlpha.Begin (GameObject.Find ("twoPlayers_TwoButtonsMode"), 0.1f, 0f);
	}
    public void penaltyMode_oneButtonIn() {
		TweenAlpha.Begin (GameObject.Find ("penaltyMode_oneButtonMode"), 0.1f, 1f);
	}
    public void penaltyMode_oneButtonOut() {
		TweenAlpha.Begin (GameObject.Find ("penaltyMode_oneButtonMode"), 0.1f, 0f);
	}

	/// <summary>
	/// Slides every back button to x -1000 at y 289 over 0.4 s.
	/// </summary>
	public void backButtonOutFunction () {
		for (int i = 0; i < backButtons.Length; i++) {
			TweenPosition mtwp = TweenPosition.Begin (backButtons [i], 0.4f, new Vector3 (-1000f, 289f, 0f));
			mtwp.animationCurve = easeCurveOut;
		} //eo for
	}

	/// <summary>
	/// Returns each back button to the x captured in Start plus 22; for example, a captured -400
	/// gives -378.
	/// </summary>
	public void backButtonInFunction () {
		for (int i = 0; i < backButtons.Length; i++) {
			TweenPosition mtwp = TweenPosition.Begin (backButtons [i], 0.4f, new Vector3 (currentBackButtonPositionX + 22f, 289f, 0f));
			mtwp.animationCurve = easeCurveIn;
		}
	}



	/// <summary>
	/// With time at zero, every WaitForSeconds here stalls. A running cue, goal cooldown or quit
	/// countdown resumes only after contiuneFunction restores the scale.
	/// </summary>
	public void stopFunction() {
        Time.timeScale = 0;
        stoppedFlag = true;
		
		TweenAlpha.Begin (GameObject.Find ("InGamePanel"), 0.4f, 1f);
		backButtonOutFunction ();
		oneplayer_onebuttonOut();
        oneplayer_twobuttonsOut();
        twoplayers_onebuttonOut();
        twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		// The pause buttons slide in to y 97, 0 and -100. contiuneFunction and
		// returnMenu_inGameWidgetsOutFunction send them back to 537, 638 and 740.
		TweenPosition mtw1 = TweenPosition.Begin(GameObject.Find("resumeButton"),0.4f,new Vector3(0,97,0));
		mtw1.animationCurve = easeCurveIn;
		TweenPosition mtw2 = TweenPosition.Begin(GameObject.Find("rematchButton"),0.4f,new Vector3(0,0,0));
		mtw2.animationCurve = easeCurveIn;
		TweenPosition mtw3 = TweenPosition.Begin(GameObject.Find("menuButton"),0.4f,new Vector3(0,-100,0));
		mtw3.animationCurve = easeCurveIn;

	}
    /// <summary>
    /// Undoes stopFunction and shows the control overlay for the active mode.
    /// rematchButtonFunction_InGame also calls it, so it must work when nothing is paused.
    /// </summary>
    public void contiuneFunction () {
		Time.timeScale = _timeScale;
        stoppedFlag = false;

		TweenAlpha.Begin (GameObject.Find ("InGamePanel"), 0.3f, 0f);
		backButtonInFunction ();
		TweenPosition mtw1 = TweenPosition.Begin(GameObject.Find("resumeButton"),0.4f,new Vector3(0,537,0));
		mtw1.animationCurve = easeCurveOut;
		TweenPosition mtw2 = TweenPosition.Begin(GameObject.Find("rematchButton"),0.4f,new Vector3(0,638,0));
		mtw2.animationCurve = easeCurveOut;
		TweenPosition mtw3 = TweenPosition.Begin(GameObject.Find("menuButton"),0.4f,new Vector3(0,740,0));
		mtw3.animationCurve = easeCurveOut;
		// For example, _1player with oneButtonMode false shows onePlayer_twoButtonsMode.
		// _penaltymode always uses the one-button overlay.
		if (_1player && oneButtonMode) {
			oneplayer_onebuttonIn ();
		} else if (_1player && !oneButtonMode){
			oneplayer_twobuttonsIn ();
		}
		if (_2players && oneButtonMode) {
			twoplayers_onebuttonIn ();
		} else if (_2players && !oneButtonMode){
			twoplayers_twobuttonsIn ();
		}
		if(_penaltymode){
			penaltyMode_oneButtonIn();
		}
	}
	
	/// <summary>
	/// Same widget teardown as contiuneFunction, but it also closes the maps. It leaves stoppedFlag
	/// and the mode overlays to its caller.
	/// </summary>
	public void returnMenu_inGameWidgetsOutFunction () {
		mapKapa ();
		Time.timeScale = _timeScale;
		
		TweenAlpha.Begin (GameObject.Find ("InGamePanel"), 0.35f, 0f);
		backButtonInFunction ();
		TweenPosition mtw1 = TweenPosition.Begin(GameObject.Find("resumeButton"),0.4f,new Vector3(0,537,0));
		mtw1.animationCurve = easeCurveOut;
		TweenPosition mtw2 = TweenPosition.Begin(GameObject.Find("rematchButton"),0.4f,new Vector3(0,638,0));
		mtw2.animationCurve = easeCurveOut;
		TweenPosition mtw3 = TweenPosition.Begin(GameObject.Find("menuButton"),0.4f,new Vector3(0,740,0));
		mtw3.animationCurve = easeCurveOut;
		
		
	}


	
	/// <summary>
	/// Full exit to the main menu: maps off, an interstitial shown through adsManager, menu buttons
	/// faded in and pause widgets and overlays hidden. All state is then reset and any active
	/// recording stopped.
	/// </summary>
	public void returnMenuinGame() {
		mapKapa();
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().showIntAd();
		TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"),0.55f,1f);
		returnMenu_inGameWidgetsOutFunction();
		 oneplayer_onebuttonOut();
        oneplayer_twobuttonsOut();
        twoplayers_onebuttonOut();
        twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		resetAllVariablesForQuit();
		// Stops only when the Everyplay object exists and is recording.
		if (replayMode && GameObject.Find ("Everyplay") && Everyplay.IsRecording ()) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		// Stop recording a video without showing Everyplay review. 

	}
	/// <summary>
	/// Plays the goal clip through EveryplayRecButtons, with no replayMode or existence check,
	/// unlike watchGoal.
	/// </summary>
	public void faceShare () {
		GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().WatchGoal();
       
		
	}
	
	/// <summary>
	/// In-game rematch: resumes time and widgets, then starts a new round with scores reset.
	/// </summary>
	public void  rematchButtonFunction_InGame () {
		contiuneFunction();
		newRound ();
	}
	
	
	
	/// <summary>
	/// Deactivates maps 0 to 3 and activates zeminmenu.
	/// </summary>
	public void mapKapa () {
		for (int i = 0; i < 4; i++) {
			maps[i].gameObject.SetActive(false);
			zeminmenu.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so _map is 0 to 3. All four maps are
	/// hidden first, so exactly one is active afterwards, with zeminmenu hidden.
	/// </summary>
	public void mapSec () {
		zeminmenu.gameObject.SetActive(false);
		int _map = UnityEngine.Random.Range(0,4);
		for (int i = 0; i < 4; i++) {
			maps[i].gameObject.SetActive(false);
		}
		maps[_map].gameObject.SetActive(true);
		
	}
	
	/// <summary>
	/// End-screen rematch: requests the next interstitial, clears the win screen without going to
	/// the menu, then starts a new round.
	/// </summary>
	public void rematchButtonFunction_EndGame () {
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
		whoWins_OutFunctionforRematch();
		backButtonInFunction ();
		newRound ();
		
	}
	
	
	//settings
	public void settingsMenuIn () {
		// While settingsOpenFlag is set, Update routes Escape to settingsMenuOut before any other
		// check.
		settingsOpenFlag = true;
		TweenAlpha.Begin (GameObject.Find ("SettingsPanel"), 0.3f, 1f);
		TweenPosition mtw2 = TweenPosition.Begin (settingsButton, 0.4f, new Vector3 (-1000f, -291f, 0f));
		mtw2.animationCurve = easeCurveOut;
		mtw2 = TweenPosition.Begin (settingsButtonShadow, 0.4f, new Vector3 (-1000f, -298f, 0f));
		mtw2.animationCurve = easeCurveOut;
	}
	public void settingsMenuOut () {
		settingsOpenFlag = false;
		TweenAlpha.Begin (GameObject.Find ("SettingsPanel"), 0.3f, 0f);
		// The settings button returns to the back button's captured x plus 2. The shadow uses its
		// own captured x plus 2.
		TweenPosition mtw2 = TweenPosition.Begin (settingsButton, 0.4f, new Vector3 (currentBackButtonPositionX + 2f, -291f, 0f));
		mtw2.animationCurve = easeCurveIn;
		TweenPosition mtw3 = TweenPosition.Begin (settingsButtonShadow, 0.4f, new Vector3 (currentBackButtonShadowPositionX + 2f, -298f, 0f));
		mtw3.animationCurve = easeCurveIn;
	}
	/// <summary>
	/// Flips the pref between 0 (on) and 1 (off) and applies it at once. Off tweens the sprite to
	/// scale 2 and alpha 0 and disables the source; on restores scale 1 and alpha 1 and enables it.
	/// </summary>
	public void musicToggleFunction () {
		if (PlayerPrefs.GetInt ("musicToggleStatus") == 0) {
			PlayerPrefs.SetInt ("musicToggleStatus", 1);
			TweenScale.Begin (GameObject.Find ("musicToggleSprite").gameObject, 0.1f, new Vector3 (2f, 2f, 2f));
			TweenAlpha.Begin (GameObject.Find ("musicToggleSprite").gameObject, 0.1f, 0f);
			GameObject.Find ("musicSource").gameObject.GetComponent<AudioSource> ().enabled = false;
		} else {
			PlayerPrefs.SetInt ("musicToggleStatus", 0);
			TweenScale.Begin (GameObject.Find ("musicToggleSprite").gameObject, 0.1f, new Vector3 (1f, 1f, 1f));
			TweenAlpha.Begin (GameObject.Find ("musicToggleSprite").gameObject, 0.1f, 1f);
			GameObject.Find ("musicSource").gameObject.GetComponent<AudioSource> ().enabled = true;
		}
	}	
	/// <summary>
	/// Same pattern as musicToggleFunction, applied to both effect sources together.
	/// </summary>
	public void effectToggleFunction () {
		if (PlayerPrefs.GetInt ("effectToggleStatus") == 0) {
			PlayerPrefs.SetInt("effectToggleStatus",1);
			TweenScale.Begin (GameObject.Find ("effectsToggleSprite").gameObject, 0.1f, new Vector3 (2f, 2f, 2f));
			TweenAlpha.Begin (GameObject.Find ("effectsToggleSprite").gameObject, 0.1f, 0f);
			GameObject.Find ("effectSource").gameObject.GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<AudioSource> ().enabled = false;
			
		} else {
			PlayerPrefs.SetInt ("effectToggleStatus",0);
			TweenScale.Begin (GameObject.Find ("effectsToggleSprite").gameObject, 0.1f, new Vector3 (1f, 1f, 1f));
			TweenAlpha.Begin (GameObject.Find ("effectsToggleSprite").gameObject, 0.1f, 1f);
			GameObject.Find ("effectSource").gameObject.GetComponent<AudioSource> ().enabled = true;
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<AudioSource> ().enabled = true;
		}
	}
	/// <summary>
	/// Same pattern, but it only sets replayMode. Recording calls check replayMode, so the change
	/// applies from the next round or goal.
	/// </summary>
	public void replaysToggleFunction () {
		if (PlayerPrefs.GetInt ("replaysToggleStatus") == 0) {
			PlayerPrefs.SetInt ("replaysToggleStatus", 1);
			TweenScale.Begin (GameObject.Find ("replaysToggleSprite").gameObject, 0.1f, new Vector3 (2f, 2f, 2f));
			TweenAlpha.Begin (GameObject.Find ("replaysToggleSprite").gameObject, 0.1f, 0f);
			replayMode = false;
			
		} else {
			PlayerPrefs.SetInt ("replaysToggleStatus", 0);
			TweenScale.Begin (GameObject.Find ("replaysToggleSprite").gameObject, 0.1f, new Vector3 (1f, 1f, 1f));
			TweenAlpha.Begin (GameObject.Find ("replaysToggleSprite").gameObject, 0.1f, 1f);
			replayMode = true;
			
			
		}
	}
	
	/// <summary>
	/// Pref 1 selects one-button mode. The new overlay appears the next time contiuneFunction picks
	/// one.
	/// </summary>
	public void twoButtonsToggleFunction () {
		if (PlayerPrefs.GetInt ("twoButtonsToggleStatus") == 0) {
			PlayerPrefs.SetInt ("twoButtonsToggleStatus", 1);
			TweenScale.Begin (GameObject.Find ("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3 (2f, 2f, 2f));
			TweenAlpha.Begin (GameObject.Find ("twoButtonsToggleSprite").gameObject, 0.1f, 0f);
			oneButtonMode = true;
			
		} else {
			PlayerPrefs.SetInt ("twoButtonsToggleStatus", 0);
			TweenScale.Begin (GameObject.Find ("twoButtonsToggleSprite").gameObject, 0.1f, new Vector3 (1f, 1f, 1f));
			TweenAlpha.Begin (GameObject.Find ("twoButtonsToggleSprite").gameObject, 0.1f, 1f);
			oneButtonMode = false;
			
			
		}
	}	
	
	/// <summary>
	/// Update sets the label to "3" before starting this countdown. It shows 2 at 1.4 s, 1 at 3.4 s
	/// and 0 at 5.4 s. At 6.4 s quitFlag clears and the panel fades, closing the window in which a
	/// second Escape quits.
	/// </summary>
	private IEnumerator quitFunction () {
		
		TweenAlpha.Begin (GameObject.Find ("quitPanel").gameObject, 0.3f, 1f);
		quitFlag = true;
		yield return new WaitForSeconds(1.4f);
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "2";
		yield return new WaitForSeconds(2);
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "1";
		yield return new WaitForSeconds(2);
		GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "0";
		yield return new WaitForSeconds(1);
		quitFlag = false;
		TweenAlpha.Begin (GameObject.Find ("quitPanel").gameObject, 0.35f, 0f);
		
	}

	public void quitBackFunction () {
		// Stopped by the same name Update started it with. Without this, the running countdown
		// would later rewrite the label and fade the panel anyway.
		StopCoroutine("quitFunction");
		TweenAlpha.Begin (GameObject.Find ("quitPanel").gameObject, 0.3f, 0f);
		quitFlag = false;
		Debug.Log ("quit iptal edildi");
	}


	//goal flagchanger for goal before restart game.
	public void goalFlagChangerTrigger () {
		
		// Each call starts an independent coroutine, so with overlapping calls canGoal reopens
		// when the earliest one finishes.
		StartCoroutine (goalFlagChanger ());
	}
	
	/// <summary>
	/// Keeps canGoal false for 2.3 s of scaled time.
	/// </summary>
	public IEnumerator goalFlagChanger () {
		
		canGoal = false;
		yield return new WaitForSeconds (2.3f);
		canGoal = true;
	}
	//aut flag changer
	public void autFlagChangerTrigger () {
		
		StartCoroutine (autFlagChanger ());
	}
	
	/// <summary>
	/// Keeps canAutTrig false for 3.6 s of scaled time; overlapping calls behave as for
	/// goalFlagChanger.
	/// </summary>
	public IEnumerator autFlagChanger () {
		
		canAutTrig = false;
		yield return new WaitForSeconds (3.6f);
		canAutTrig = true;
	}
	

	//Blue wins in
	public void blueWins_InFunction () {
		// Quarter speed: with _timeScale 1 the end screen runs at 0.25. BlueWins drops to y 178
		// and the end buttons to y -44, -144 and -244.
		Time.timeScale = _timeScale / 4f;
		TweenAlpha.Begin (GameObject.Find ("EndGamePanel").gameObject, 0.7f, 1f);
		TweenPosition mosa = TweenPosition.Begin (GameObject.Find ("BlueWins"), 1f, new Vector3 (0f, 178f, 0f));
		mosa.animationCurve = easeCurveIn;
		TweenPosition mosa2 = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0f,-244f,0f));
		mosa2.animationCurve = easeCurveIn;
		TweenPosition mosa3 = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0f,-44f,0f));
		mosa3.animationCurve = easeCurveIn;
		TweenPosition mosa4 = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0f,-144f,0f));
		mosa4.animationCurve = easeCurveIn;
		backButtonOutFunction ();
		
	} 
	//Red wins in
	public void redWins_InFunction () {
		// Same as blueWins_InFunction, with the RedWins banner.
		Time.timeScale = _timeScale / 4f;
		TweenAlpha.Begin (GameObject.Find ("EndGamePanel").gameObject, 0.7f, 1f);
		TweenPosition mosa = TweenPosition.Begin (GameObject.Find ("RedWins"), 1, new Vector3 (0f, 178f, 0f));
		mosa.animationCurve = easeCurveIn;
		TweenPosition mosa2 = TweenPosition.Begin(GameObject.Find("menuButtonEndGame"), 0.9f, new Vector3(0f,-244f,0f));
		mosa2.animationCurve = easeCurveIn;
		TweenPosition mosa3 = TweenPosition.Begin(GameObject.Find("rematchButtonEndGame"), 0.9f, new Vector3(0f,-44f,0f));
		mosa3.animationCurve = easeCurveIn;
		TweenPosition mosa4 = TweenPosition.Begin(GameObject.Find("fbShareButtonEndGame"), 0.9f, new Vector3(0f,-144f,0f));
		mosa4.animationCurve = easeCurveIn;
		backButtonOutFunction ();
		
	}
	//WhoWins OUT
	public void whoWins_OutFunction () {
		// Sends both banners and the end buttons back to y 700, 803, 603 and 701. It then exits to
		// the menu through returnMenuinGame, which already resets state and stops recording.
		Time.timeScale = _timeScale;
		TweenAlpha.Begin (GameObject.Find ("EndGamePanel").gameObject, 0.3f, 0f);
		TweenPosition mosa = TweenPosition.Begin (GameObject.Find ("BlueWins"), 0.4f, new Vector3 (0f, 700f, 0f));
		mosa.animationCurve = easeCurveOut;
		TweenPosition mosa2 = TweenPosition.Begin (GameObject.Find ("RedWins"), 0.4f, new Vector3 (0f, 700f, 0f));
		mosa2.animationCurve = easeCurveOut;
		TweenPosition mosa3 = TweenPosition.Begin (GameObject.Find ("menuButtonEndGame"), 0.4f, new Vector3 (0f, 803f, 0f));
		mosa3.animationCurve = easeCurveOut;
		TweenPosition mosa4 = TweenPosition.Begin (GameObject.Find ("rematchButtonEndGame"), 0.4f, new Vector3 (0f, 603f, 0f));
		mosa4.animationCurve = easeCurveOut;
		TweenPosition mosa5 = TweenPosition.Begin (GameObject.Find ("fbShareButtonEndGame"), 0.4f, new Vector3 (0f, 701f, 0f));
		mosa5.animationCurve = easeCurveOut;
		returnMenuinGame();
		backButtonInFunction ();


		// Stop recording a video without showing Everyplay review. 
		if (replayMode && GameObject.Find ("Everyplay") && Everyplay.IsRecording ()) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
	}//MAIN MENU
	//WhoWins OUT
	public void whoWins_OutFunctionforRematch () {
		// Same teardown as whoWins_OutFunction, but it stays in the match: no menu return, state
		// reset or recording stop.
		Time.timeScale = _timeScale;
		TweenAlpha.Begin (GameObject.Find ("EndGamePanel").gameObject, 0.3f, 0f);
		TweenPosition mosa = TweenPosition.Begin (GameObject.Find ("BlueWins"), 0.4f, new Vector3 (0f, 700f, 0f));
		mosa.animationCurve = easeCurveOut;
		TweenPosition mosa2 = TweenPosition.Begin (GameObject.Find ("RedWins"), 0.4f, new Vector3 (0f, 700f, 0f));
		mosa2.animationCurve = easeCurveOut;
		TweenPosition mosa3 = TweenPosition.Begin (GameObject.Find ("menuButtonEndGame"), 0.4f, new Vector3 (0f, 803f, 0f));
		mosa3.animationCurve = easeCurveOut;
		TweenPosition mosa4 = TweenPosition.Begin (GameObject.Find ("rematchButtonEndGame"), 0.4f, new Vector3 (0f, 603f, 0f));
		mosa4.animationCurve = easeCurveOut;
		TweenPosition mosa5 = TweenPosition.Begin (GameObject.Find ("fbShareButtonEndGame"), 0.4f, new Vector3 (0f, 701f, 0f));
		mosa5.animationCurve = easeCurveOut;
		backButtonInFunction ();
		
	}

	

	/// <summary>
	/// Only delegates to playersOut.
	/// </summary>
	public void Map_OutFunction () {
		playersOut();
		
	}

	
	//resetrounds with starting
	public void newRound () {
		// Order: random map, stop any recording, clear scores and flags, restart the cue, then
		// start a new recording.
		mapSec ();
		if (replayMode && GameObject.Find ("Everyplay") && Everyplay.IsRecording ()) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		resetAllVariablesForStart();
		playersReset();
		// Not gated on IsRecording, since the stop just above has already ended any active
		// recording.
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StartRecording();
		}
	}

	public void nextRoundforWrestle () {
		// Between rounds of one match: same as newRound, but scores, counters and flags are kept.
		mapSec ();
		if (replayMode && GameObject.Find ("Everyplay") && Everyplay.IsRecording ()) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
		playersReset();
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StartRecording();
		}
		
	}
	
	//watchGoal
	public void watchGoal () {
		// Plays the goal clip only with replays on and the Everyplay object present.
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().WatchGoal();
		}
	}
	
	//eplayRecorder Settings
	public void openEveryPlay () {
		// Opens the Everyplay panel under the same two conditions as watchGoal.
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().OpenEveryPlayPanel();
		}
	}

	///RED WRESTLE
	public IEnumerator redWrestle_InFunction () {
		// Red goal sequence. goalWidgetEnable keeps Escape from pausing throughout. Time slows to
		// _timeScale/3.3 and the camera zooms to size 3.1 while the banner shows. It then restores
		// size 5, stops the recording and slides the replay button off. After 0.2 s more it
		// restores speed and ends the match or starts the next round.
		goalWidgetEnable = true;
		if (replayMode) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.6f, new Vector3 (0f, -250f, 0f));
			mts.animationCurve = easeCurveIn;
		}
		redTeamScore++;
		// The end-of-match sound is chosen only when this goal reaches goalThreshold outside
		// endless mode; otherwise the continue sound plays.
		if (!endlessMode && redTeamScore == goalThreshold) {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().MacBittiFunc ();
			print ("qq");
		} else {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().MacdevamFunc ();
		}
		// The score is also stored in PlayerPrefs under redScorePref after each goal.
		PlayerPrefs.SetInt("redScorePref" , redTeamScore);
		totalGoalCount++;
		for (int i = 0; i < redScoreStatusLabel.Length; i++) {
			redScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = redTeamScore.ToString ();
		}
		backButtonOutFunction ();
		Time.timeScale = _timeScale / 3.3f;

		Camera.main.orthographicSize = 3.1f;
		// j ranges from 0 to 6: 0 and 1 give redScore1, 2 and 6 give redScore3, 3 gives redScore4,
		// and 4 and 5 give redScore5.
		int j = UnityEngine.Random.Range(0,7);
		if (j == 0) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore1";
		} else if (j == 1) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore1";
		} else if (j == 2) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore3";
		} else if (j == 3) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore4";
		} else if (j == 4) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore5";
		} else if (j == 5) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore5";
		} else if (j == 6) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "redScore3";
		}
		TweenAlpha.Begin (GameObject.Find ("GoalPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin (GameObject.Find ("goalSprite").gameObject, 0.2f, new Vector3 (1f, 1f, 1f));
		TweenScale.Begin (GameObject.Find ("whoScores").gameObject, 0.2f, new Vector3 (1f, 1f, 1f));
		GameObject.Find ("whoScores").gameObject.GetComponent<UISprite> ().spriteName = "redScore_";
		// At 1/3.3 speed with _timeScale 1, this 0.83 s wait lasts about 2.7 s of real time.
		yield return new WaitForSeconds(0.83f);
		TweenScale.Begin (GameObject.Find ("goalSprite").gameObject, 0.2f, new Vector3 (0f, 0f, 0f));
		TweenAlpha.Begin (GameObject.Find ("GoalPanel").gameObject, 0.1f, 0f);
		TweenScale.Begin (GameObject.Find ("whoScores").gameObject, 0.2f, new Vector3 (0f, 0f, 0f));

		Camera.main.orthographicSize = 5f;

		// Stop recording a video without showing Everyplay review. 
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
		// Alternates the replay button's exit side on each goal; the blue sequence shares
		// everyPlayButtonOnRight.
		if (replayMode && everyPlayButtonOnRight) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.6f, new Vector3 (1200f, -250f, 0f));
			mts.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = false;
		} else if (replayMode && !everyPlayButtonOnRight) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.6f, new Vector3 (-1200f, -250f, 0f));
			mts.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = true;
		}




		yield return new WaitForSeconds(0.2f);
		backButtonInFunction ();
		Time.timeScale = _timeScale;
		// In endless mode neither branch runs, so this coroutine starts no next round.
		if (!endlessMode) {
			if (redTeamScore == goalThreshold) {
				// The ad coroutine runs alongside the win screen. gameEndFlag stops Escape from
				// pausing while the screen is up.
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag = true;
				redWins_InFunction ();
			} else {
				nextRoundforWrestle ();
			}
		}
		// Cleared only at the end, after the round has been reset or the end screen shown.
		goalWidgetEnable = false;
		Debug.Log ("red wrestle !");
	}
	//BlueWrestle
	public IEnumerator blueWrestle_InFunction () {
		// Mirror of redWrestle_InFunction for blue. Differences: case 6 picks blueScore4, and the
		// replay button exits over 0.85 s instead of 0.6 s.
		goalWidgetEnable = true;
		if (replayMode) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.6f, new Vector3 (0f, -250f, 0f));
			mts.animationCurve = easeCurveIn;
		}
		blueTeamScore++;
		if (!endlessMode && blueTeamScore == goalThreshold) {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().MacBittiFunc ();
			print ("qq");
		} else {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().MacdevamFunc ();
		}
		totalGoalCount++;
		PlayerPrefs.SetInt("blueScorePref" , blueTeamScore);
		for (int i = 0; i < blueScoreStatusLabel.Length; i++) {
			blueScoreStatusLabel [i].gameObject.GetComponent<UILabel> ().text = blueTeamScore.ToString ();
		}
		backButtonOutFunction ();
		Time.timeScale = _timeScale / 3.3f;
		
		Camera.main.orthographicSize = 3.1f;
		// h ranges from 0 to 6: 0 and 1 give blueScore1, 2 gives blueScore3, 3 and 6 give
		// blueScore4, and 4 and 5 give blueScore5.
		int h = UnityEngine.Random.Range(0,7);
		if (h == 0) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore1";
		} else if (h == 1) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore1";
		} else if (h == 2) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore3";
		} else if (h == 3) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore4";
		} else if (h == 4) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore5";
		} else if (h == 5) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore5";
		} else if (h == 6) {
			GameObject.Find ("goalSprite").gameObject.GetComponent<UISprite> ().spriteName = "blueScore4";
		}
		TweenAlpha.Begin (GameObject.Find ("GoalPanel").gameObject, 0.1f, 1f);
		TweenScale.Begin (GameObject.Find ("goalSprite").gameObject, 0.2f, new Vector3 (1f, 1f, 1f));
		TweenScale.Begin (GameObject.Find ("whoScores").gameObject, 0.2f, new Vector3 (1f, 1f, 1f));
		GameObject.Find ("whoScores").gameObject.GetComponent<UISprite> ().spriteName = "blueScore_";
		yield return new WaitForSeconds(0.83f);
		TweenScale.Begin (GameObject.Find ("goalSprite").gameObject, 0.2f, new Vector3 (0f, 0f, 0f));
		TweenAlpha.Begin (GameObject.Find ("GoalPanel").gameObject, 0.1f, 0f);
		TweenScale.Begin (GameObject.Find ("whoScores").gameObject, 0.2f, new Vector3 (0f, 0f, 0f));
		
		Camera.main.orthographicSize = 5f;
		
		// Stop recording a video without showing Everyplay review. 
		if (replayMode && GameObject.Find ("Everyplay")) {
			GameObject.Find ("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		if (replayMode && everyPlayButtonOnRight) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.85f, new Vector3 (1200f, -250f, 0f));
			mts.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = false;
		} else if (replayMode && !everyPlayButtonOnRight) {
			TweenPosition mts = TweenPosition.Begin (GameObject.Find ("replayButton"), 0.85f, new Vector3 (-1200f, -250f, 0f));
			mts.animationCurve = easeCurveOut;
			everyPlayButtonOnRight = true;
		}
		
		yield return new WaitForSeconds(0.2f);
		backButtonInFunction ();
		Time.timeScale = _timeScale;
		if (!endlessMode) {
			// Exact equality with goalThreshold, so the match ends on the goal that brings the
			// score to 5.
			if (blueTeamScore == goalThreshold) {
				StartCoroutine(gameAndAdsinComing());
				gameEndFlag = true;
				blueWins_InFunction ();
			} else {
				nextRoundforWrestle ();
			}
		}
		goalWidgetEnable = false;
		Debug.Log ("blue wrestle !!");
	}
	
	private IEnumerator gameAndAdsinComing () {
		// The win screen sets quarter speed in the same frame this starts. With _timeScale 1, this
		// 0.05 s wait lasts about 0.2 s of real time before the interstitial shows.
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("PluginDeposu").gameObject.GetComponent<adsManager> ().showIntAd ();
	}

	
	 
}
