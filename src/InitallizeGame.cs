using UnityEngine;

public class InitallizeGame : MonoBehaviour {

	// Turns the colliders of the gameplay items on or off.
	public static void BlockColliders (bool enabled) {
		GameObject[] items=GameObject.FindGameObjectsWithTag("gameplayitem");
		for (int i=0; i<items.Length;i++)
		{
			items[i].gameObject.collider.enabled=enabled;
		}
	}
}
