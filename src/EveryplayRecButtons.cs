using UnityEngine;

/// <summary>
/// The replay buttons, each handed on to Everyplay.
/// </summary>
public class EveryplayRecButtons : MonoBehaviour {

	public void StartRecording () {
		Everyplay.StartRecording ();
	}

	public void StopRecording () {
		Everyplay.StopRecording ();
	}

	public void WatchGoal () {
		Everyplay.PlayLastRecording ();
	}

	public void OpenEveryPlayPanel () {
		Everyplay.Show ();
	}
}
