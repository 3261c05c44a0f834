/*
 * Puts a ragdoll player back into a fixed starting pose and then hands it back to physics.
 * resetPlayer looks up nine named parts, makes each Rigidbody2D kinematic, sets its local rotation
 * and clears its linear and angular velocity, then moves the object carrying this script.
 * FreezeOut waits 0.1 s and turns physics back on for the same nine parts, so it only has an
 * effect after resetPlayer has frozen them. Both methods look the parts up by name on every call,
 * so the names must match active scene objects exactly.
 */
using UnityEngine;
using System.Collections;

public class Reset : MonoBehaviour
{
										//1 Gameobject wrestleplayer
										//2 Gameobject	sagKafa
										//3 Gameobject	solKafa
										//4 Gameobject	sagGot
										//5 Gameobject	solGot
										//6 Gameobject	sagBaldir
										//7 Gameobject	solBaldir
										//8 Gameobject	solBacak
										//9 Gameobject	sagBacak


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Each part goes through the same four steps. Setting isKinematic first keeps gravity and
	/// joints from moving the part while its pose and velocities are overwritten. GameObject.Find
	/// returns null for a missing or inactive object, and the .gameObject access on that null then
	/// throws, which stops the reset partway.
	/// </summary>
	public void resetPlayer ()
	{
		GameObject body = GameObject.Find ("WrestlePlayer").gameObject;
		GameObject rightHead = GameObject.Find ("SagKafa").gameObject;
		GameObject leftHead = GameObject.Find ("SolKafa").gameObject;
		GameObject rightAss = GameObject.Find ("SagGot").gameObject;
		GameObject leftAss = GameObject.Find ("SolGot").gameObject;	
		GameObject rightUpLeg = GameObject.Find ("SagBaldir").gameObject;
		GameObject leftUpLeg = GameObject.Find ("SolBaldir").gameObject;
		GameObject leftDownLeg = GameObject.Find ("SolBacak").gameObject;
		GameObject rightDownLeg = GameObject.Find ("SagBacak").gameObject;
		body.GetComponent<Rigidbody2D> ().isKinematic = true;
		body.transform.localEulerAngles = new Vector3 (0, 0, 0);
		body.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		body.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		rightHead.GetComponent<Rigidbody2D> ().isKinematic = true;
		rightHead.transform.localEulerAngles = Vector3.zero;
		rightHead.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		rightHead.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		leftHead.GetComponent<Rigidbody2D> ().isKinematic = true;
		// SolKafa, and SagBaldir below, get a Y rotation of -180 rather than zero, which mirrors
		// them; the other seven parts go to zero rotation.
		leftHead.transform.localEulerAngles = new Vector3 (0, -180, 0);
		leftHead.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		leftHead.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		rightAss.GetComponent<Rigidbody2D> ().isKinematic = true;
		rightAss.transform.localEulerAngles = Vector3.zero;
		rightAss.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		rightAss.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		leftAss.GetComponent<Rigidbody2D> ().isKinematic = true;
		leftAss.transform.localEulerAngles = Vector3.zero;
		leftAss.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		leftAss.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		rightUpLeg.GetComponent<Rigidbody2D> ().isKinematic = true;
		rightUpLeg.transform.localEulerAngles = new Vector3 (0, -180, 0);
		rightUpLeg.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		rightUpLeg.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		leftUpLeg.GetComponent<Rigidbody2D> ().isKinematic = true;
		leftUpLeg.transform.localEulerAngles = Vector3.zero;
		leftUpLeg.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		leftUpLeg.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		leftDownLeg.GetComponent<Rigidbody2D> ().isKinematic = true;
		leftDownLeg.transform.localEulerAngles = Vector3.zero;
		leftDownLeg.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		leftDownLeg.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		rightDownLeg.GetComponent<Rigidbody2D> ().isKinematic = true;
		rightDownLeg.transform.localEulerAngles = Vector3.zero;
		rightDownLeg.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;			
		rightDownLeg.GetComponent<Rigidbody2D> ().angularVelocity = 0;
		// Only this script's own object is moved, to x 0, y -0.15, z -10; the nine parts keep
		// their positions and are only re-rotated and stopped.
		transform.position = new Vector3 (0, -0.15f, -10f);


	}
	/// <summary>
	/// The lookups happen before the wait, so the parts found at call time are the ones released.
	/// It must be run through StartCoroutine; calling it directly only creates the enumerator and
	/// runs nothing.
	/// </summary>
	public IEnumerator FreezeOut ()
	{
		GameObject body = GameObject.Find ("WrestlePlayer").gameObject;
		GameObject rightHead = GameObject.Find ("SagKafa").gameObject;
		GameObject leftHead = GameObject.Find ("SolKafa").gameObject;
		GameObject rightAss = GameObject.Find ("SagGot").gameObject;
		GameObject leftAss = GameObject.Find ("SolGot").gameObject;	
		GameObject rightUpLeg = GameObject.Find ("SagBaldir").gameObject;
		GameObject leftUpLeg = GameObject.Find ("SolBaldir").gameObject;
		GameObject leftDownLeg = GameObject.Find ("SolBacak").gameObject;
		GameObject rightDownLeg = GameObject.Find ("SagBacak").gameObject;
		yield return new WaitForSeconds (0.1f);
		

		
		// With isKinematic off, gravity, joints and collisions act on the parts again, starting
		// from the zero velocities that resetPlayer left.
		body.GetComponent<Rigidbody2D> ().isKinematic = false;
		rightHead.GetComponent<Rigidbody2D> ().isKinematic = false;
		leftHead.GetComponent<Rigidbody2D> ().isKinematic = false;
		rightAss.GetComponent<Rigidbody2D> ().isKinematic = false;		
		leftAss.GetComponent<Rigidbody2D> ().isKinematic = false;	
		rightUpLeg.GetComponent<Rigidbody2D> ().isKinematic = false;		
		leftUpLeg.GetComponent<Rigidbody2D> ().isKinematic = false;
		leftDownLeg.GetComponent<Rigidbody2D> ().isKinematic = false;
		rightDownLeg.GetComponent<Rigidbody2D> ().isKinematic = false;
	}
	
}
