using UnityEngine;

/// <summary>
/// Has empty Start and Update bodies and no fields.
/// </summary>
public class Lifter1Position : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
