using UnityEngine;

public class CheckUp1 : MonoBehaviour {
	// Use this for initialization

	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
