/*
 * Plays the left character as a bot when MainScript's _1player is set. Update refreshes the cached
 * flags each frame. Bott is a self-restarting coroutine that picks a move from the "WrestlePlayer"
 * z rotation, then waits.
 */
using UnityEngine;
using System.Collections;

public class Bot : MonoBehaviour {

	public bool botActivate;
	private bool sagButon;
	
	// Use this for initialization
	void Start ()
	{
		// This is the only start of the loop, because Bott schedules its own next run.
		StartCoroutine(Bott());
	}

	void Update()
	{
		sagButon=GameObject.Find("SagGot").GetComponent<SagKarakter>().buttonStatus();
		botActivate=GameObject.Find("MainObj").GetComponent<MainScript>()._1player;
		
		
		// Keeps both characters crouched while wrestling is not allowed.
		if(botActivate && !GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
		{player_Reset();}
	}
	
	void FixedUpdate () {
	}
	private void ziplatSol()
	{
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
		{GameObject.Find("SolGot").GetComponent<SolKarakter>().ziplat();}
	}
	private void ziplatSag()
	{
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
		{GameObject.Find("SagGot").GetComponent<SagKarakter>().ziplat();}
	}
	private void oturtSol()
	{
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
		{GameObject.Find("SolGot").GetComponent<SolKarakter>().oturt();}
	}
	private void oturtSag()
	{
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
		{GameObject.Find("SagGot").GetComponent<SagKarakter>().oturt();}
	}
	public void player_Reset()
	{
		GameObject.Find("SolGot").GetComponent<SolKarakter>().oturt();
		GameObject.Find("SagGot").GetComponent<SagKarakter>().oturt();
	}
	
	
	IEnumerator Bott()
	{
		GameObject player=GameObject.Find("WrestlePlayer");
		// The first pass runs from Start before any Update, so botActivate is still false and the
		// bot only waits.
		if(botActivate && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueTeamScore!=5)
		{
			if(sagButon && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
			{ziplatSol(); yield return new WaitForSeconds(0.01f);}
			else
			{
				// eulerAngles.z is 0–360, so this covers z in (140,180]. For example, z=170 makes
				// the bot jump.
				if(player.transform.eulerAngles.z>140 && player.transform.eulerAngles.z<=180)
				{ziplatSol();if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
					{GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();}
					yield return new WaitForSeconds(0.01f);}
				
				else if(player.transform.eulerAngles.z-360<-140 && player.transform.eulerAngles.z-360>=-180)
				{ziplatSol(); GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump(); yield return new WaitForSeconds(0.01f);}
				
				else if(player.transform.eulerAngles.z-360<-50 && player.transform.eulerAngles.z-360>-140)
				{ oturtSol(); yield return new WaitForSeconds(1f); ziplatSol(); GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();
					yield return new WaitForSeconds(1f);}
				
				else
				{
					// The integer maximum is exclusive, so hareket is 0, 1 or 2, and a jump has a
					// one-in-three chance.
					int hareket=Random.Range(0,3);
					int seconds;
					
					if(hareket==0)
					{
						// Random.Range(1,2) with ints always returns 1, so the wait is one second.
						seconds=Random.Range(1,2);
						ziplatSol();
						if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().canWrestle)
						{GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();}
						yield return new WaitForSeconds(seconds);
					}
					else
					{
						seconds=Random.Range(1,2);
						oturtSol();
						yield return new WaitForSeconds(seconds);
					}
				}
			}
		}
		
		
		yield return new WaitForSeconds(.01f);
		// Each pass ends by starting a fresh copy instead of looping.
		StartCoroutine(Bott());
	}
}
