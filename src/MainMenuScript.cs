/*
 * Menu button handlers that fade the main menu panel and switch game mode on the MainScript
 * component of MainObj. Each handler leaves exactly one of the three mode flags true, or none on
 * return to the menu. The play handlers also pick the control layout. Every line looks MainObj up
 * again by name.
 */
using UnityEngine;


public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// In two-button mode no control change is made here, so the layout already active stays in
	/// place.
	/// </summary>
	public void onePlayerStart() {

		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();

		TweenAlpha.Begin(GameObject.Find ("MainMenuButtonsPanel"), 0.1f, 0f); // Fade out main menu panel

		if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true) { // one button controls
						GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneplayer_onebuttonIn(); // trigger game mode change
				
				}

		// Set game mode values
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._1player = true;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._penaltymode = false;
		// newRound runs before cpuMode is set, so it sees whatever cpuMode held beforehand.
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>().newRound ();
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().cpuMode = true;
	}
	
	public void twoPlayerStart() {

		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();

		TweenAlpha.Begin(GameObject.Find ("MainMenuButtonsPanel"), 0.1f, 0f); // Fade out main menu panel

	// Unlike one-player start, both settings switch controls, to one-button or two-button.
	if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true) { // one button controls
						GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_onebuttonIn(); // change controls if 1 button mode
				} 

	else { // Two button controls
			GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_twobuttonsIn();
		}
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._2players = true;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._penaltymode = false;
		// cpuMode is not touched here, so it keeps its value from an earlier one-player start.
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().newRound ();
	}

	/// <summary>
	/// Always uses the one-button layout, requests no ad and calls no newRound.
	/// </summary>
	public void penaltyMode(){ // Penalty Mode

		TweenAlpha.Begin(GameObject.Find ("MainMenuButtonsPanel"), 0.1f, 0f); // Fade out main menu panel

		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().penaltyMode_oneButtonIn();
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._penaltymode = true;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
	
	}

	public void turnToMainMenu () {

		// Fades the panel back to alpha 1 and clears all mode flags; it starts no round and leaves
		// cpuMode unchanged.
		TweenAlpha.Begin(GameObject.Find ("MainMenuButtonsPanel"), 0.1f, 1f); // Fade in main menu panel
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
		GameObject.Find ("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;

	}

	
}
