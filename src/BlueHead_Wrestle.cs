/*
 * Spawns smoke half a unit below this object and starts MainScript's blue wrestle routine and
 * goal-flag change when it enters a trigger tagged "Ground" while MainScript allows it. Update
 * then moves the latest smoke to the "sagkafadumanobj" object every frame.
 */
using UnityEngine;

public class BlueHead_Wrestle : MonoBehaviour {

	public GameObject smoke;
	private GameObject tempDuman;


	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag=="Ground" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canGoal
		    && !GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().gameEndFlag
		    && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canAutTrig)
		{
			tempDuman = Instantiate(smoke,new Vector3(this.transform.position.x,this.transform.position.y-0.5f,this.transform.position.z),
			                        Quaternion.identity) as GameObject;
		    // The coroutine runs on this component, so it stops if this object is disabled or
		    // destroyed.
		    StartCoroutine(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueWrestle_InFunction());
			GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().goalFlagChangerTrigger();
		}
	}
	private void Update()
	{
		if(tempDuman)
		{
			tempDuman.gameObject.transform.position = GameObject.Find("sagkafadumanobj").gameObject.transform.position;
		}
	}
}
