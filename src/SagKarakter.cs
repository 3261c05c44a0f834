/*
 * Moves the right leg's lower and upper hinges toward a stretched pose while its key or button is
 * held and toward a folded pose otherwise, and adds one diagonal push when a press meets the
 * ground. Update and the MobileEvent methods only set Press and force, and FixedUpdate turns them
 * into motor speeds on each physics step. SagBacakZemin calls ground(true) when SagBacak touches a
 * Ground-tagged object.
 */
using UnityEngine;

public class SagKarakter : MonoBehaviour
{

	public bool sagTekHak =true;
	private bool force;		
	private bool onGround;
	
	HingeJoint2D hjBacak;
	HingeJoint2D hjBaldir;
	GameObject Baldir;
	GameObject Bacak;
	JointMotor2D BacakMotor = new JointMotor2D ();
	JointMotor2D BaldirMotor = new JointMotor2D ();
	private int Press = 2;
	private int katsayi = 1000;	

	void Start ()
	{
				Baldir = GameObject.Find ("SagBaldir");
				Bacak = GameObject.Find ("SagBacak");
				hjBacak = Bacak.GetComponent<HingeJoint2D> ();
				hjBaldir = Baldir.GetComponent<HingeJoint2D> ();
				hjBacak.useMotor = true;
				hjBaldir.useMotor = true;
				BaldirMotor.maxMotorTorque = 10000f;
				BacakMotor.maxMotorTorque = 10000f;
				
		sagTekHak =true;
	}

	void Update ()
	{
				if (Input.GetKeyDown (KeyCode.UpArrow)) {
			
						ziplat ();
		
				} else if (Input.GetKeyUp (KeyCode.UpArrow)) {
		
						oturt ();
		
		
				}		
	}
	void FixedUpdate ()
	{
		
				if (Press == 1) {

						zipla (); //forsitli
						if (force && onGround) {
								// The push needs both sagTekHak here and SolKarakter's solTekHak
								// to be true, so whichever side jumps first blocks both; this file
								// sets sagTekHak back to true only in Start. force and onGround
								// are cleared even when the push is blocked.
								if (sagTekHak && GameObject.Find ("SolGot").gameObject.GetComponent<SolKarakter> ().solTekHak == true) {

										Bacak.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-30000, 70000));				
										sagTekHak = false;
								}
								force = false;//zipla kodları
								onGround = false;
						}
				} else if (Press == 2) {
						
						otur ();//forse falansız
				}
	}

	private void zipla ()
	{
		// Speed is proportional to the angle still to go. With a 0.02 s physics step and katsayi
		// 1000, an angle of -50 gives 50 × 0.02 × 1000 = 1000. Once past the target the speed is
		// zero rather than reversed.
		BacakMotor.motorSpeed = (0f - hjBacak.jointAngle) * Time.deltaTime * katsayi;
		BaldirMotor.motorSpeed = (-20f - hjBaldir.jointAngle) * Time.deltaTime * katsayi;
		if (hjBacak.jointAngle > 0) {
						
						BacakMotor.motorSpeed = 0f;
				}
		if (hjBaldir.jointAngle < -20) {
			BaldirMotor.motorSpeed = 0f;
		}
		hjBacak.motor = BacakMotor;
		hjBaldir.motor = BaldirMotor;
		
		
	}

	private void otur ()
	{
		BacakMotor.motorSpeed = (-150f - hjBacak.jointAngle) * Time.deltaTime * katsayi;
		BaldirMotor.motorSpeed = (60f - hjBaldir.jointAngle) * Time.deltaTime * katsayi;
		if (hjBaldir.jointAngle > 60) {
			BaldirMotor.motorSpeed = 0f;
		}
		if (hjBacak.jointAngle < -150) {
						
						BacakMotor.motorSpeed = 0f;
				}

		hjBacak.motor = BacakMotor;
		hjBaldir.motor = BaldirMotor;
	}


	
	public void ziplat ()
	{//MobileEvent
		Press = 1;
		force = true;
	}
	
	public void oturt ()
	{//MobileEvent
		Press = 2;
	}
	public void pressed ()
	{//MobileEvent
		Press = 1;
		force = true;
	}
	
	public void afterpressed ()
	{//MobileEvent
		Press = 2;
	}
	
	public void ground (bool grd)
	{
		
		onGround = grd;
	}
	
	public bool buttonStatus ()
	{
		if (Press == 1) {
			return true;
		}
		return false;
	}


}
