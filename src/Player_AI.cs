/*
 * Runs the CPU-controlled "SolGot" character through timed coroutines. startDelay loops forever by
 * restarting itself. It calls ziplat while the opponent's button is held, otherwise waits and
 * starts firstkickFunc, which also clears startWaitFlag. kickFunc makes a paced kick through the
 * blue one-button handlers and uses canKick as a cooldown flag.
 */
using UnityEngine;
using System.Collections;

public class Player_AI : MonoBehaviour {
		
	private bool cpuFlag;
	private bool canKick;
	private bool canKick2;
	public bool startWaitFlag = true;
	
	private Transform ballPoint;
	private GameObject p1;
	private GameObject p2;

	// Use this for initialization
	void Start () {
	}

	public void resetVariables(){
	}

	IEnumerator canKick2Changer() {
		yield return new WaitForSeconds(1f);
	}
	
	void Update() {
		
		// Read every frame, so switching CPU mode takes effect immediately.
		cpuFlag =  GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode;
		
		
		if(cpuFlag && canKick && !startWaitFlag){
		}
	}
	
	IEnumerator kickFunc() {
		
		yield return new WaitForSeconds(1f);
		canKick = false;
        // Hold lasts 0.4 to 0.5 s, then a 1 to 2.5 s cooldown passes before canKick is true again.
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
		float t = Random.Range(0.4f,0.5f);
		yield return new WaitForSeconds(t);
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		t = Random.Range(1f,2.5f);
		yield return new WaitForSeconds(t);
		canKick = true;	
	}
	
	IEnumerator firstkickFunc() {
		
		yield return new WaitForSeconds(1f);
		// Calls the character directly, skipping the canWrestle check and jump sound of the button
		// handlers.
		GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter>().ziplat();
		float t = Random.Range(0.2f,0.3f);
		yield return new WaitForSeconds(t);
		GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter>().oturt();
	}
	
	
	
	IEnumerator startDelay(float t) {

		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode &&
		   GameObject.Find("SagGot").gameObject.GetComponent<SagKarakter>().buttonStatus()
		   ){
			GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter>().ziplat();
			yield return new WaitForSeconds(0.01f);
			// Polls every 0.01 s while the opponent holds its button.
			StartCoroutine("startDelay",0.05f);
		}else{
			
			// StopCoroutine by name only stops kickFunc instances that were started by name.
			StopCoroutine("kickFunc");
			yield return new WaitForSeconds(t);
			
			if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode){
				StartCoroutine(firstkickFunc());	
				startWaitFlag = false;
			}
			yield return new WaitForSeconds(0.4f);
			StartCoroutine("startDelay",Random.Range(0.8f,1.2f));
		}
		
	}
}
