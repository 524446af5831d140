using UnityEngine;

/// <summary>
/// Has empty Start and Update bodies, so adding it to an object changes nothing.
/// </summary>
public class LevelCompleteSoundOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
