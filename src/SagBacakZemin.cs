using UnityEngine;

public class SagBacakZemin : MonoBehaviour {
				// 1: RightDownLeg onGround 
    
				// Use this for initialization
				void Start () {
		
				}
	
				// Update is called once per frame
				void Update () {
	
				}

				/// <summary>
				/// Flags the right player as grounded; nothing in this class ever clears the flag.
				/// </summary>
				void OnCollisionEnter2D(Collision2D col){					
								if (col.gameObject.tag == "Ground") {
												GameObject.Find ("SagGot").GetComponent<SagKarakter> ().ground (true);
								}
				}
}
