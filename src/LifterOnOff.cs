/*
 * Every frame, T is forced active and F1 to F9 inactive, so another script toggling those objects
 * is overridden by the next frame.
 */
using UnityEngine;

public class LifterOnOff : MonoBehaviour {
	public GameObject T;
	public GameObject F1;
	public GameObject F2;
	public GameObject F3;
	public GameObject F4;
	public GameObject F5;
	public GameObject F6;
	public GameObject F7;
	public GameObject F8;
	public GameObject F9;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		T.SetActive (true);
		F1.SetActive (false);
		F2.SetActive (false);
		F3.SetActive (false);
		F4.SetActive (false);
		F5.SetActive (false);
		F6.SetActive (false);
		F7.SetActive (false);
		F8.SetActive (false);
		F9.SetActive (false);
	}
}
