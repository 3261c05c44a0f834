/*
 * Drives the right leg's two hinge motors from the up arrow: pressing it springs the leg open and
 * can add one upward push, and releasing it folds the leg back. Input only sets Press and force.
 * MotorUpdate is a coroutine that restarts itself, reads that state on each pass and writes the
 * motors. Press is 1 for spring, 2 for fold and 3 for idle.
 */
using UnityEngine;
using System.Collections;

public class RightChar : MonoBehaviour
{
	
	private bool force;	
	private bool onGround;

	private int Press = 2;

	HingeJoint2D hjSagBacak = new HingeJoint2D ();
	HingeJoint2D hjSagBaldir = new HingeJoint2D ();
	private JointMotor2D SagBacakMotor;
	private JointMotor2D SagBaldirMotor;
	void Start ()
	{
		
		hjSagBacak = GameObject.Find ("SagBacak").GetComponent<HingeJoint2D> ();
		hjSagBaldir = GameObject.Find ("SagBaldir").GetComponent<HingeJoint2D> ();
		
		// JointMotor2D is a struct, so the motor is copied out, changed and assigned back;
		// changing only the copy would not reach the joint.
		SagBacakMotor = hjSagBacak.motor;
		SagBaldirMotor = hjSagBaldir.motor;
		
		hjSagBacak.useMotor = true;
		hjSagBaldir.useMotor = true;
		
		SagBacakMotor.motorSpeed = -1000f;
		SagBaldirMotor.motorSpeed = +1000f;
		
		hjSagBacak.motor = SagBacakMotor;
		hjSagBaldir.motor = SagBaldirMotor;
		
		StartCoroutine(MotorUpdate());
	}

	void Update ()
	{


		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			
			ziplat ();
		
		} else if (Input.GetKeyUp (KeyCode.UpArrow)) {
		
			oturt ();
		
		
		}
	}
	
	/// <summary>
	/// Each pass ends by starting a new copy of itself after a 0.01 s wait, so the loop runs for as
	/// long as the component does. A spring or fold pass holds its speeds for 0.5 s, so a key
	/// change during that time waits for the next pass.
	/// </summary>
	IEnumerator MotorUpdate(){
		SagBacakMotor = hjSagBacak.motor;
		SagBaldirMotor = hjSagBaldir.motor;
		if (Press == 1) {
						
						SagBacakMotor.motorSpeed = 5000f;
						SagBaldirMotor.motorSpeed = -5000f;
						if (force && onGround) {
								
								// The push fires only if onGround was already true when the spring
								// pass began; in this class only ground() sets it true.
								GameObject.Find ("SagBacak").gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 150000));
								force = false;//zipla kodları
								onGround = false;
						}
			hjSagBaldir.motor = SagBaldirMotor;
			hjSagBacak.motor = SagBacakMotor;	
			yield return new WaitForSeconds(0.5f);
			SagBacakMotor.motorSpeed = 0f;
			SagBaldirMotor.motorSpeed = 0f;
			hjSagBaldir.motor = SagBaldirMotor;
			hjSagBacak.motor = SagBacakMotor;
			// After a 0.5 second spring or crouch the motors stop and the state goes idle until
			// the next key event; one that came during the wait is kept for the next step.
			if (Press == 1) {Press = 3;}
		} else if (Press == 2) {
			SagBacakMotor.motorSpeed = -1000f;
			SagBaldirMotor.motorSpeed = 1000f;
			hjSagBaldir.motor = SagBaldirMotor;
			hjSagBacak.motor = SagBacakMotor;	
			yield return new WaitForSeconds(0.5f);
			SagBacakMotor.motorSpeed = 0f;
			SagBaldirMotor.motorSpeed = 0f;
			hjSagBaldir.motor = SagBaldirMotor;
			hjSagBacak.motor = SagBacakMotor;
			if (Press == 2) {Press = 3;}
		} else{
			SagBacakMotor.motorSpeed = 0f;
			SagBaldirMotor.motorSpeed = 0f;
			hjSagBaldir.motor = SagBaldirMotor;
			hjSagBacak.motor = SagBacakMotor;
			yield return new WaitForSeconds(0.01f);
		}

		yield return new WaitForSeconds (0.01f);
		StartCoroutine(MotorUpdate());
	}

	
	public void ziplat (){//MobileEvent
		Press = 1;
		force = true;
	}
	
	public void oturt(){//MobileEvent
		Press = 2;
	}
	
	public void ground(bool grd){
		
		onGround = grd;
	}
	
	public bool buttonStatus(){
		if (Press == 1) {
			return true;
		}
		return false;
	}
	
	
}
