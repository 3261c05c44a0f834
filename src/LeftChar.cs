/*
 * Turns key W into motor pulses on two hinge joints found by name. Pressing W drives them one way
 * and, if force and onGround both hold, pushes one body up once; releasing W drives them back.
 * Update only records the request in Press, and the self-restarting MotorUpdate coroutine applies
 * it. ground() feeds onGround, and buttonStatus() reports whether Press is 1.
 */
using UnityEngine;
using System.Collections;

public class LeftChar : MonoBehaviour {

	HingeJoint2D hjSolBacak = new HingeJoint2D ();
	HingeJoint2D hjSolBaldir = new HingeJoint2D ();

	JointMotor2D SolBacakMotor = new JointMotor2D ();
	JointMotor2D SolBaldirMotor = new JointMotor2D ();
	
	/// <summary>
	/// Starts at 2, so the first cycle runs the return pulse, matching the speeds Start sets.
	/// </summary>
	int Press = 2;

	bool force;
	bool onGround;
	
	void Start () {
		hjSolBacak = GameObject.Find ("SolBacak").GetComponent<HingeJoint2D>();
		hjSolBaldir = GameObject.Find ("SolBaldir").GetComponent<HingeJoint2D>();
		// motor hands back a struct copy, so speeds are set on the copy and assigned back to take
		// effect.
		SolBacakMotor = hjSolBacak.motor;
		SolBaldirMotor = hjSolBaldir.motor;
		hjSolBacak.useMotor = true;
		hjSolBaldir.useMotor = true;
		SolBacakMotor.motorSpeed = 1000;
		SolBaldirMotor.motorSpeed = -1000;
		hjSolBacak.motor = SolBacakMotor;
		hjSolBaldir.motor = SolBaldirMotor;
		StartCoroutine (MotorUpdate());
	}
	
	// Update is called once per frame

	void Update () {
		if ( Input.GetKeyDown(KeyCode.W))
		{
			ziplat();
		}else if (Input.GetKeyUp(KeyCode.W))
		{
			oturt();
		}
	}

	/// <summary>
	/// Press 1 kicks, 2 returns the leg, anything else idles; both active branches end by setting 3
	/// so the motors stop after 0.1 s, unless a press or release came during that wait.
	/// </summary>
	IEnumerator MotorUpdate()  {

	SolBacakMotor = hjSolBacak.motor;
	SolBaldirMotor = hjSolBaldir.motor;

	if (Press == 1)  {
			SolBacakMotor.motorSpeed = -5000;
			SolBaldirMotor.motorSpeed = 5000;
			
			
			// force is set only by ziplat and cleared here, so one press pushes at most once.
			if (force && onGround)   {
				  GameObject.Find ("SolBacak").gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 150000));
				  force = false;
				  onGround = false;
				  }

			
			
		hjSolBaldir.motor = SolBaldirMotor;
		hjSolBacak.motor = SolBacakMotor;
			yield return new WaitForSeconds (0.1f);
			
			SolBacakMotor.motorSpeed = 0;
			SolBaldirMotor.motorSpeed = 0;
			hjSolBaldir.motor = SolBaldirMotor;
			hjSolBacak.motor = SolBacakMotor;
			
			if (Press == 1) {Press = 3;}
			
			
			
		}
		else if (Press == 2)  {
			SolBacakMotor.motorSpeed = 1000;
			SolBaldirMotor.motorSpeed = -1000;
			
			hjSolBaldir.motor = SolBaldirMotor;
			hjSolBacak.motor = SolBacakMotor;

			yield return new WaitForSeconds (0.1f);
			
			SolBacakMotor.motorSpeed = 0;
			SolBaldirMotor.motorSpeed = 0;
			hjSolBaldir.motor = SolBaldirMotor;
			hjSolBacak.motor = SolBacakMotor;
			if (Press == 2) {Press = 3;}
			
			
			
			
		}
		else
		{
			SolBacakMotor.motorSpeed = 0;
			SolBaldirMotor.motorSpeed = 0;
			hjSolBaldir.motor = SolBaldirMotor;
			hjSolBacak.motor = SolBacakMotor;
			
			
			yield return new WaitForSeconds (0.01f);
		}
		yield return new WaitForSeconds (0.01f);
		// Each cycle starts a fresh coroutine; a kick or return cycle lasts about 0.11 s, an idle
		// one about 0.02 s.
		StartCoroutine (MotorUpdate());


	}

	public  void ziplat() {
		Press = 1;
		force = true;
	}

	public void oturt() {
		Press = 2;
	}

	public void ground(bool grd)  {
		onGround = grd;
	}

	public bool buttonStatus()  {
		if ( Press == 1 )  {
			return true;
		}
		return false;
	}

	}
