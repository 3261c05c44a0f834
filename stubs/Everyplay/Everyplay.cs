// Stand-in for the Everyplay plug-in (a replay recording service): no video. It keeps whether a recording is
// running, and each call prints what it does.
using UnityEngine;

public static class Everyplay
{
	static bool recording;

	public static bool IsRecording () { return recording; }

	public static void StartRecording ()
	{
		recording = true;
		Debug.Log ("replay: recording started");
	}

	public static void StopRecording ()
	{
		if (recording)
			Debug.Log ("replay: recording stopped");
		recording = false;
	}

	public static void PlayLastRecording () { Debug.Log ("replay: playing the last recording"); }
	public static void Show () { Debug.Log ("replay: panel opened"); }
}
