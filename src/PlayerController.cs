using UnityEngine;

/// <summary>
/// Two-button player: a hold swings both legs forward and, with a foot on the ground, pushes the body up; a
/// release swings them back. GroundCheck on the feet sets the ground flags.
/// </summary>
public class PlayerController : MonoBehaviour {

	public bool leftOnGround;
	public bool rightOnGround;
	/// <summary>
	/// -1 reverses the legs' motors for the mirrored team.
	/// </summary>
	public int sign = 1;

	JointMotor2D kickMotor = new JointMotor2D ();

	public void KickHold () {
		SwingLegs (1000 * sign);
		if (leftOnGround || rightOnGround) {
			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 3000));
		}
	}

	public void KickRelease () {
		SwingLegs (-1000 * sign);
	}

	void SwingLegs (float speed) {
		kickMotor.maxMotorTorque = 1000;
		kickMotor.motorSpeed = speed;
		foreach (string leg in new string[] {"RightLeg", "LeftLeg"}) {
			HingeJoint2D hj = transform.FindChild (leg).GetComponent<HingeJoint2D> ();
			hj.useMotor = true;
			hj.motor = kickMotor;
		}
	}
}
