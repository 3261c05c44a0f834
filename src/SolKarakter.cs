/*
 * Mirrors SagKarakter for the left leg: W instead of the up arrow, targets of 0 and 20 degrees
 * when stretched and 150 and -60 when folded, and a push of 30000 to the right instead of the
 * left. FixedUpdate again turns the Press state into proportional motor speeds, and SolBacakZemin
 * reports ground contact through ground().
 */
using UnityEngine;

public class SolKarakter : MonoBehaviour
{

	public bool solTekHak =true;
	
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
		Baldir = GameObject.Find ("SolBaldir");
		Bacak = GameObject.Find ("SolBacak");
		hjBacak = Bacak.GetComponent<HingeJoint2D> ();
		hjBaldir = Baldir.GetComponent<HingeJoint2D> ();
		hjBacak.useMotor = true;
		hjBaldir.useMotor = true;
		BaldirMotor.maxMotorTorque = 10000f;
		BacakMotor.maxMotorTorque = 10000f;

		solTekHak =true;
	}
	
	
	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.W)) {			
			
			ziplat ();
			
		} else if (Input.GetKeyUp (KeyCode.W)) {
			
			oturt ();
			
			
		}
	}
	void FixedUpdate ()
	{
		if (Press == 1) {
			
			zipla (); //forsitli
			if (force && onGround) {
				// Reads SagKarakter's flag from the object named SagGot, so one push by either
				// side blocks further pushes by both until the flags are set true again.
				if (solTekHak && GameObject.Find ("SagGot").gameObject.GetComponent<SagKarakter> ().sagTekHak==true) {
					
					Bacak.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (30000, 70000));
					solTekHak = false;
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
		BacakMotor.motorSpeed =( 0-hjBacak.jointAngle)*Time.deltaTime*katsayi;
		BaldirMotor.motorSpeed = (20-hjBaldir.jointAngle)*Time.deltaTime*katsayi;
		if (hjBacak.jointAngle < 0) {
			
			BacakMotor.motorSpeed = 0f;
		}
		if (hjBaldir.jointAngle > 20) {
			
			BaldirMotor.motorSpeed = 0f;
		}
		hjBacak.motor = BacakMotor;
		hjBaldir.motor = BaldirMotor;
		
	}
	
	private void otur ()
	{
		// For folding with a 0.02 s step and an angle of 100, the lower hinge gets (150 - 100) ×
		// 0.02 × 1000 = 1000; once past 150 degrees it stops instead of pushing back.
		BacakMotor.motorSpeed =( 150-hjBacak.jointAngle)*Time.deltaTime*katsayi;
		BaldirMotor.motorSpeed = (-60-hjBaldir.jointAngle)*Time.deltaTime*katsayi;
		if (hjBaldir.jointAngle < -60) {
			BaldirMotor.motorSpeed = 0f;
		}
		if (hjBacak.jointAngle > 150) {
			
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
