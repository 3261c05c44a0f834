using UnityEngine;

public class SolBacakZemin : MonoBehaviour {
				// 1: LeftDownLeg onGround 
    
				// Use this for initialization
				void Start () {
		
				}
	
				// Update is called once per frame
				void Update () {
	
				}
	/// <summary>
	/// Flags the left player as grounded; nothing in this class ever clears the flag.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col){					
		if(col.gameObject.tag == "Ground"){		
			GameObject.Find("SolGot").GetComponent<SolKarakter>().ground(true);
		}
	}
}
