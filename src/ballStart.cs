/*
 * Controls a ball: it caps the ball's speed, boosts it when players' body parts hit it, plays hit
 * effects, nudges it vertically every 5 s when neither MainScript mode flag is set, and blinks it
 * while it is frozen between serves. ilkCarpis stays true until the first contact with anything
 * not named aww, and ilkVurus until the first serve hit. startFading sets both back to true, and
 * together they decide whether a hit counts as a serve or gets a rally boost.
 */
using UnityEngine;
using System.Collections;

public class ballStart : MonoBehaviour {

	private bool canJump;
	
	private bool calisabilirmi = true;

	private bool ilkVurus = true;
	private bool ilkCarpis = true;
	
	// Use this for initialization
	void Start () {
		canJump = false;
		StartCoroutine (ball_NoNeedOnground ());
		
	}
	/// <summary>
	/// The coroutine is started by name so that stopFade can stop it by name, which
	/// StopCoroutine(string) requires. If stopFade runs before the end, the ball stays kinematic,
	/// the flags are not reset and the sprites may stay hidden.
	/// </summary>
	public void startFade(){

		gameObject.GetComponent<Rigidbody2D> ().isKinematic = true;
		StartCoroutine ("startFading");
	}

	public void stopFade(){
		StopCoroutine ("startFading");
	}

	void OnCollisionEnter2D(Collision2D coll){
		
		if (coll.gameObject.tag == "potaCollider" ) {
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL
			GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();	//GOOOOOOOOOOOOOOOOOOOOL

		}
		if (coll.gameObject.name == "Head" ||
		    coll.gameObject.name == "RightArm" ||
		    coll.gameObject.name == "LeftArm" ||
		    coll.gameObject.name == "RightLeg" ||
		    coll.gameObject.name == "LeftLeg") {

			// A serve hit counts only while neither flag has been cleared, and only if the owning
			// player has both leftOnGround and rightOnGround false. Red players send the ball left
			// with x taken from -8 to -14, blue players send it right with 8 to 14, and y is 7 to
			// 13 for both; ilkVurus then blocks further serve hits.
			if(ilkVurus && ilkCarpis){
				if (coll.gameObject.transform.parent.name == "RedPlayer1" || coll.gameObject.transform.parent.name == "RedPlayer2" ) {
					if (!(coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().leftOnGround)   && 
					    !(coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().rightOnGround)){
						
						GetComponent<Rigidbody2D> ().velocity = new Vector2 (Random.Range (-8f,-14f), Random.Range (7f,13f));
						ilkVurus = false;					
					}
				
				}
				if (coll.gameObject.transform.parent.name == "BluePlayer1" || coll.gameObject.transform.parent.name == "BluePlayer2" ) {
					if (!(coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().leftOnGround)   && 
					    !(coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().rightOnGround)){
						
						GetComponent<Rigidbody2D> ().velocity = new Vector2 (Random.Range (8f,14f), Random.Range (7f,13f));
						ilkVurus = false;
					}
				}
			}
			
		}

		
		if (coll.gameObject.name == "Head" ||
		    coll.gameObject.name == "RightArm" ||
		    coll.gameObject.name == "LeftArm" ) {			
			// The boost applies only after the first contact, because ilkCarpis is cleared further
			// down. Doubling (6, 8) gives (12, 16), which the next Update caps to (10, 12.5).
			if(!ilkCarpis){
				gameObject.GetComponent<Rigidbody2D>().velocity = gameObject.GetComponent<Rigidbody2D>().velocity * 2; 
			}
		}
		
		if (coll.gameObject.name == "RightLeg" ||
		    coll.gameObject.name == "LeftLeg" ) {			
			if(!ilkCarpis){
				gameObject.GetComponent<Rigidbody2D>().velocity = gameObject.GetComponent<Rigidbody2D>().velocity * 1.25f; 
			}
		}

		
		// Every contact except with an object named aww plays the hit sound and ends the
		// first-contact state.
		if (coll.gameObject.name != "aww") {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().PlayBallHit ();
			if (ilkCarpis) {
				ilkCarpis = false;
			}
		}
	}

	
	// Update is called once per frame
	void Update () {



		// Only upward y is capped, at 12.5, so falling speed is unlimited, while x is held within
		// -10 to 10. The caps apply once a frame, so a boosted speed lasts until the next Update.
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.y >= 12.5f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (gameObject.GetComponent<Rigidbody2D> ().velocity.x , 12.5f);
		}
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.x >= 10f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 ( 10f, gameObject.GetComponent<Rigidbody2D> ().velocity.y);
		}
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.x <= -10f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 ( -10f, gameObject.GetComponent<Rigidbody2D> ().velocity.y);
		}
		
		
		
		// canJump is true only when both _1player and _2players are false, and only then can
		// ball_NoNeedOnground push the ball.
		if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._1player == false  && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._2players == false)  {
				canJump = true;

		}else{
				canJump = false ;
		}
	}
	/// <summary>
	/// Every 5 seconds it pushes the ball 100 units further along its current vertical direction
	/// (up when it is at rest), so it cannot settle on the ground; it runs from Start for as long as
	/// the ball lives.
	/// </summary>
	IEnumerator ball_NoNeedOnground(){
		// The wait comes first, so the first push happens 5 s after Start.
		yield return new WaitForSeconds (5f);
			
			if(canJump){
				if (gameObject.GetComponent<Rigidbody2D> ().velocity.y < 0) {
					gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, -100));
				} else if (gameObject.GetComponent<Rigidbody2D> ().velocity.y >= 0) {
					gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 100));
				}
			}

		
		StartCoroutine (ball_NoNeedOnground ());
	}
	IEnumerator ball_x_balance_changer(){
		calisabilirmi = false;
		yield return new WaitForSeconds (.1f);
		calisabilirmi = true;
	}
	/// <summary>
	/// Hides the ball's sprite and its first child's sprite for 0.2 s and shows them for 0.2 s,
	/// four times over. After a last 0.2 s it re-arms both flags and hands the ball back to
	/// physics, 1.8 s after startFade.
	/// </summary>
	IEnumerator startFading(){
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;

				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				
				yield return new WaitForSeconds (0.2f);
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
							
				yield return new WaitForSeconds (0.2f);

				ilkVurus = true;
				ilkCarpis = true;
				gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
	}
}
