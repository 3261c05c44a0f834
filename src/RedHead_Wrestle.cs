/*
 * When this head touches a Ground-tagged collider during play, it spawns smoke and reports a red
 * wrestle result to MainScript.
 */
using UnityEngine;

public class RedHead_Wrestle : MonoBehaviour {

	public GameObject smoke;
	private GameObject tempDuman;

	void OnTriggerEnter2D(Collider2D other) {
		
		// All three MainScript flags must allow it, so repeat contacts are ignored while any flag
		// blocks them.
		if(other.gameObject.tag=="Ground" && 
		   GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal &&
		   !GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().gameEndFlag &&
           GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig
		   ){
			
			tempDuman =
				Instantiate(smoke,
				           new Vector3(transform.position.x,transform.position.y-0.5f,transform.position.z),Quaternion.identity) as GameObject;
			
			// The coroutine runs on this component, not on MainScript.
			StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redWrestle_InFunction());
            
			GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().goalFlagChangerTrigger();

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Destroyed objects test false, so the smoke follows "solkafadumanobj" only while it
		// exists.
		if(tempDuman)
			tempDuman.gameObject.transform.position=GameObject.Find("solkafadumanobj").gameObject.transform.position;
		
	}
}
