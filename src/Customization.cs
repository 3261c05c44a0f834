using UnityEngine;

/// <summary>
/// Closes the red and blue customization panels, as settingsMenuOut closes settings.
/// </summary>
public class Customization : MonoBehaviour {

	public void RedCustomPanelOut () {
		GetComponent<MainScript> ().redCostimizeEnable = false;
		TweenAlpha.Begin (GameObject.Find ("RedCustomPanel"), 0.3f, 0f);
	}

	public void BlueCustomPanelOut () {
		GetComponent<MainScript> ().blueCostimizeEnable = false;
		TweenAlpha.Begin (GameObject.Find ("BlueCustomPanel"), 0.3f, 0f);
	}
}
