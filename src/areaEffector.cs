/*
 * Slows the object named Top when it enters either of two trigger zones, with a separate
 * one-second cooldown for each side; the side is chosen by whether this object is named
 * areaEffectorRight or areaEffectorLeft.
 */
using UnityEngine;
using System.Collections;

public class areaEffector : MonoBehaviour {
	private bool rightEffect; //RightAreEffector
	private bool leftEffect; //LeftAreEffector

	GameObject hitObjRight;
	GameObject hitObjLeft;
	
	// Use this for initialization
	void Start () {
		rightEffect = true;
		leftEffect = true;
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter2D(Collider2D other){		 
		if (gameObject.name == "areaEffectorRight" && other.gameObject.name == "Top" && rightEffect) {
			StartCoroutine (rightHit ());
			// Both velocity components are divided by 3.6, so (7.2, -3.6) becomes (2, -1).
			// rightEffect is already false here, because StartCoroutine runs rightHit up to its
			// first yield.
			GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.x/3.6f,GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.y/3.6f);
		}
		if (gameObject.name == "areaEffectorLeft" && other.gameObject.name == "Top" && leftEffect ) {
			StartCoroutine (leftHit ()); 
			GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.x/3.6f,GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.y/3.6f);
		}
	}
	IEnumerator rightHit(){
		rightEffect = false;
		yield return new WaitForSeconds (1f);
		rightEffect = true;
	}
	IEnumerator leftHit(){
		leftEffect = false;
		yield return new WaitForSeconds (1f);
		leftEffect = true;
	}
}
