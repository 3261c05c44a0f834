/*
 * Controls a physics character with two motor-driven arms that punches on the right arrow key and
 * rights itself while grounded. Start caches the arm and mouth children and sets resting motor
 * speeds. Update runs self-righting unless a received punch has paused it, fires punches and jumps
 * on key down, and pulls the arms back on key up. One JointMotor2D value is reused for every
 * joint, with only its speed changed before each assignment.
 */
using UnityEngine;
using System.Collections;

public class PlayerScript : MonoBehaviour {

	private GameObject rightUpperArm;
	private GameObject rightDownArm;
	private GameObject leftUpperArm;
	private GameObject leftDownArm;
	private GameObject mouth;

	public bool rigthPunch;
	public bool leftPunch;
	private bool lor;
	private bool punching;
	public Sprite[] mouths;
	private bool leftOnGraund;
	private bool rightOnGraound;
	private bool onGraound;
	private bool sleepOnGraund;

	/// <summary>
	/// JointMotor2D is a struct, so each assignment to a joint copies the current speed, which lets
	/// this one field be reused.
	/// </summary>
	JointMotor2D normalMotor =  new JointMotor2D();
	/// <summary>
	/// Multiplies every motor speed; -1 mirrors all arm motions.
	/// </summary>
	public int sign = 1;
	// Use this for initialization
	void Start () {
		// A centre of mass well below the body helps it settle upright.
		GetComponent<Rigidbody2D>().centerOfMass = new Vector2 (0,-3);
		normalMotor.maxMotorTorque = 100;

		rightUpperArm = transform.FindChild("RightArm").gameObject;
		rightDownArm = transform.FindChild ("RightArm/Leg1").gameObject;
		leftUpperArm = transform.FindChild("LeftArm").gameObject;
		leftDownArm =  transform.FindChild ("LeftArm/Leg1").gameObject;
		mouth =  transform.FindChild ("Head/Mouth").gameObject;
		
		// useMotor is set here only for the right arm joints; the left joints receive motor
		// values, but whether those motors run depends on their existing setting.
		rightDownArm.GetComponent<HingeJoint2D>().useMotor = true;
		rightUpperArm.GetComponent<HingeJoint2D>().useMotor = true;

		normalMotor.motorSpeed = -100*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 100*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		
		normalMotor.motorSpeed = -100*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 100*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	
	// Update is called once per frame
	void Update () {

		if(!sleepOnGraund)
		HaciYatmaz();
		
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			lor = !lor;
			// Random.Range with ints excludes the upper bound, so any sprite index can be picked;
			// the release also uses index 1, so at least two sprites are needed.
			mouth.GetComponent<SpriteRenderer>().sprite = mouths[Random.Range(0,mouths.Length)];
			PunchIt();
			punching = true;
			
			// onGraound is recomputed at the end of Update, so this test uses last frame's contact
			// state.
			if(onGraound){	
				// Taking the absolute y keeps the jump upward even when tilted: with up = (0.5,
				// -0.87) the force is (1500, 2610).
				GetComponent<Rigidbody2D>().AddForce(
					new Vector2(transform.up.x,Mathf.Abs(transform.up.y))*3000
					);
			}
			
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow)){
			PullIt();
			punching = false;
			mouth.GetComponent<SpriteRenderer>().sprite = mouths[1];
		}
		if(leftOnGraund || rightOnGraound){
			onGraound = true;
		}else{
			onGraound = false;
		}
	}

	
	/// <summary>
	/// Set from outside; Update ORs this with RightOnGraound to get onGraound.
	/// </summary>
	public bool LeftOnGraund
	{
		get
		{
			return leftOnGraund;
		}
		
		set
		{
			leftOnGraund = value;
		}
	}
	
	public bool RightOnGraound
	{
		get
		{
			return rightOnGraound;
		}
		
		set
		{
			rightOnGraound = value;
		}
	}
	/// <summary>
	/// Pauses self-righting for 1 to 3 seconds; calls made during a pause start extra timers, and
	/// the first one to finish ends the pause.
	/// </summary>
	public void PunchArrived(){
		sleepOnGraund = true;
		StartCoroutine("SleepCD");
	}
	void PunchIt(){
		LeftHit();
		RightHit();
	}
	
	void PullIt(){
		RightPull();
		LeftPull();
	}
	
	/// <summary>
	/// Hit reverses the resting motor directions at higher speeds; Pull sets the opposite speeds.
	/// </summary>
	void RightHit(){
		normalMotor.motorSpeed = 900*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = -1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	void RightPull(){
		normalMotor.motorSpeed = -1000*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	
	void LeftHit(){
		normalMotor.motorSpeed = 900*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = -1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	void LeftPull(){
		normalMotor.motorSpeed = -1000*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	
	void HaciYatmaz(){

		Debug.Log(onGraound);
		if(onGraound){
			
			// Restoring torque grows with tilt: z = 30 gives -7*30 = -210, and z = 330 gives +7*30
			// = +210. Angles from 100 to 260 get no correction.
			if(transform.rotation.eulerAngles.z>0){
				if(transform.rotation.eulerAngles.z<100){
					GetComponent<Rigidbody2D>().AddTorque(-70 * (transform.rotation.eulerAngles.z/10));
				}
			}
			
			if(transform.rotation.eulerAngles.z>260){
				if(transform.rotation.eulerAngles.z<360){
					GetComponent<Rigidbody2D>().AddTorque(+70 * ((360-transform.rotation.eulerAngles.z)/10));
				}
			}
		}				
		
		
		
		// Caps spin at ±20 degrees per second, whether or not the body is grounded.
		if(GetComponent<Rigidbody2D>().angularVelocity >20)
			GetComponent<Rigidbody2D>().angularVelocity=20;
		if(GetComponent<Rigidbody2D>().angularVelocity <-20)
			GetComponent<Rigidbody2D>().angularVelocity=-20;
	}

	IEnumerator SleepCD() {
		yield return new WaitForSeconds(Random.Range(1f,3f));
		sleepOnGraund = false;
	}
}
