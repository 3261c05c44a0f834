/*
 * Returns an orthographic camera's world view box. As a side effect, it sets MainScript's goal X
 * positions 0.3 inside each side edge and a top position.
 */
using UnityEngine;

public static class CameraExtensions
{
	public static Bounds OrthographicBounds(this Camera camera)
	{
		float screenAspect = (float)Screen.width / Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds=new Bounds(
			camera.transform.position,
			new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
		MainScript.redKaleXPos=bounds.extents.x-0.3f;
		MainScript.blueKaleXPos=(bounds.extents.x-0.3f)*-1f;
		MainScript.saverTopPos=(bounds.extents.y)+8f;
		return bounds;
	}
}
