/*
 * Public handlers that turn kick button holds and releases into character actions, looking up
 * every scene object by name with GameObject.Find on each call. One-button handlers act only while
 * MainScript.canWrestle is true: a hold calls ziplat on the character and plays the jump sound,
 * and a release calls oturt. Two-button handlers forward straight to PlayerController.KickHold or
 * KickRelease on a named player object, with no canWrestle check. Player_AI also calls the blue
 * one-button pair through the "ControlButtonsPanel" object, so renaming these methods or that
 * object breaks the CPU opponent.
 */
using UnityEngine;

public class PlayerButtonControls : MonoBehaviour {

	/// <summary>
	/// Drives "SagGot", the same target as the red two-player handler, so both modes move one
	/// character.
	/// </summary>
	public void oneplayer_onebuttonmodeKickHold(){

		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SagGot").gameObject.GetComponent<SagKarakter>().ziplat();
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();
		}
	}

	/// <summary>
	/// If canWrestle turns false between hold and release, oturt is skipped and the character keeps
	/// its held state.
	/// </summary>
	public void oneplayer_onebuttonmodeKickRelease(){

		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SagGot").gameObject.GetComponent<SagKarakter>().oturt();
		}

	}

	public void twoplayersRed_onebuttonmodeKickHold(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SagGot").gameObject.GetComponent<SagKarakter>().ziplat();
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();
		}
	}
	
	public void twoplayersRed_onebuttonmodeKickRelease(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SagGot").gameObject.GetComponent<SagKarakter>().oturt();
		}
		
	}

	/// <summary>
	/// The blue one-button pair drives "SolGot"; there is no one-player blue variant.
	/// </summary>
	public void twoplayersBlue_onebuttonmodeKickHold(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SolGot").gameObject.GetComponent<SolKarakter>().ziplat();
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();
		}
	}
	
	public void twoplayersBlue_onebuttonmodeKickRelease(){
		
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle){
			GameObject.Find("SolGot").gameObject.GetComponent<SolKarakter>().oturt();
		}
		
	}

	/// <summary>
	/// The one-player red two-button handlers target the same "RedPlayer1"/"RedPlayer2" objects as
	/// the two-player red ones.
	/// </summary>
	public void oneplayerRed_twobuttonsmode1KickHold(){
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
	}

	public void oneplayerRed_twobuttonsmode2KickHold(){
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
	}

	public void oneplayerRed_twobuttonsmode1KickRelease(){
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
	}

	public void oneplayerRed_twobuttonsmode2KickRelease(){
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
	}
	
	public void twoplayersRed_twobuttonsmode1KickHold(){
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
	}
	
	public void twoplayersRed_twobuttonsmode2KickHold(){
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
	}

	public void twoplayersBlue_twobuttonsmode1KickHold(){
		GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickHold();
	}
	
	public void twoplayersBlue_twobuttonsmode2KickHold(){
		GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickHold();
	}
	
	public void twoplayersRed_twobuttonsmode1KickRelease(){
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
	}
	
	public void twoplayersRed_twobuttonsmode2KickRelease(){
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
	}
	
	public void twoplayersBlue_twobuttonsmode1KickRelease(){
		GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
	}
	
	public void twoplayersBlue_twobuttonsmode2KickRelease(){
		GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
	}

}
