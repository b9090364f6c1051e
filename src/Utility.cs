using UnityEngine;

public class Utility {

	// True on the frame that the left button (a touch) goes down on the collider, seen through the camera.
	public static bool On_Click3D_GUICAMERA (Collider target, Camera cam) {
		if (Input.GetMouseButtonDown (0))
		{
			RaycastHit hit;
			return target.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, 1000f);
		}
		return false;
	}
}
