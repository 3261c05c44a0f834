/*
 * Tracks contact with colliders tagged "ground": set on collision enter, cleared on exit. OnGround
 * can also be written from outside.
 */
using UnityEngine;

public class CheckOnGorund : MonoBehaviour
{
	private bool onGround;

	public bool OnGround {
			set
			{
				onGround=value;
			}
			get
			{
				return onGround;
			}
	}


	// Update is called once per frame
	void Update () {

	}


	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="ground")
		{
			onGround=true;
		}
	}

	void OnCollisionExit2D(Collision2D col)
	{
		if(col.gameObject.tag=="ground")
		{
			onGround=false;
		}
	}
}
