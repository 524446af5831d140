using UnityEngine;

/// <summary>
/// Turns a traffic car's wheel every frame while Once is true; ControlTraffic clears it while the
/// player is in its zone.
/// </summary>
public class TyreRotation : MonoBehaviour {
	public static bool Once = true;

	// Update is called once per frame
	void Update () {
		if (Once)
			transform.Rotate (360 * Time.deltaTime, 0, 0);
	}
}
