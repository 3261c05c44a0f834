using UnityEngine;

/// <summary>
/// LeftOrLeg true marks the left foot; tag match is lowercase "ground", unlike GroundCheck.
/// </summary>
public class LegGraundCheck : MonoBehaviour {
	public bool LeftOrLeg;

		/// <summary>
		/// Enter/Exit pairs mean touching two ground colliders clears the flag when either ends.
		/// </summary>
		void OnCollisionEnter2D(Collision2D col)
	{
		if (col.collider .tag=="ground")
		{
			if (LeftOrLeg==true)
			{
				GetComponentInParent<PlayerScript>().LeftOnGraund=true;
			}	
			if (LeftOrLeg==false)
			{
				GetComponentInParent<PlayerScript>().RightOnGraound=true;
			}				
		}
	}
	void OnCollisionExit2D(Collision2D col)
	{
		if (col.collider .tag=="ground")
		{

			if (LeftOrLeg==true)
			{
				GetComponentInParent<PlayerScript>().LeftOnGraund=false;
			}	
			if (LeftOrLeg==false)
			{
				GetComponentInParent<PlayerScript>().RightOnGraound=false;
			}	
		}
	}

}
