/*
 * Child trigger colliders of a PlayerController object set its left or right ground flag, chosen
 * by isLeft, every physics step they overlap a Ground-tagged collider, and clear it on exit.
 */
using UnityEngine;

public class GroundCheck : MonoBehaviour {

	public bool isLeft;

		

	void OnTriggerStay2D(Collider2D coll){
		if (coll.gameObject.tag == "Ground") {
			if(isLeft){
				transform.parent.GetComponent<PlayerController>().leftOnGround = true;
			}
			else{
				transform.parent.GetComponent<PlayerController>().rightOnGround = true;
			}
	}



	}
	void OnTriggerExit2D(Collider2D coll){
		if (coll.gameObject.tag == "Ground") {
			if(isLeft){
				transform.parent.GetComponent<PlayerController>().leftOnGround = false;
			}
			else{
				transform.parent.GetComponent<PlayerController>().rightOnGround = false;
			}
		
		}
	}


}
