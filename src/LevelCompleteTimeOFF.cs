using UnityEngine;

/// <summary>
/// Sets TimeOff active again every frame, so nothing else can keep it hidden while this component
/// is enabled.
/// </summary>
public class LevelCompleteTimeOFF : MonoBehaviour {
	public GameObject TimeOff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TimeOff.SetActive (true);
	}
}
