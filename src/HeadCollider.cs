/*
 * Compares the tag of each object this collider hits with the tag field.
 */
using UnityEngine;

public class HeadCollider : MonoBehaviour {

	public string tag;
	
	void OnCollisionEnter2D(Collision2D col) {
		if (col.collider.tag == tag) {
		}
	}
}
