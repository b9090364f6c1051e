using UnityEngine;

/// <summary>
/// Sits on the gameplay camera; closing the options box in gameplay turns it back on through its
/// enabled flag.
/// </summary>
public class ZoomInOut : MonoBehaviour {
}
