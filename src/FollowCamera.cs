/*
 * Each physics step, moves the camera toward the target plus offset, matching z first so depth
 * gaps don't count.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {


	public float interpVelocity;
	public float minDistance;
	public float followDistance;
	public GameObject target;
	public Vector3 offset;
	Vector3 targetPos;
	// Use this for initialization
	void Start () {
		targetPos = transform.position;
	}
	
	void FixedUpdate () {
	
		if (target)
		{
			Vector3 posNoZ = transform.position;
			posNoZ.z = target.transform.position.z;
			
			Vector3 targetDirection = (target.transform.position - posNoZ);
			
			// Speed is five times the distance, e.g. 2 units at a 0.02 s step gives a 0.2 unit
			// step.
			interpVelocity = targetDirection.magnitude * 5f;

			targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime); 
			
			transform.position = Vector3.Lerp( transform.position, targetPos + offset, 0.25f);
			
		}
	}
}
