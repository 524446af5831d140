/*
 * When an object tagged CarUP enters this trigger, the fire effect turns on at once and the
 * game-over panel appears one second later. Start resets the time scale to 1.
 */
using UnityEngine;

public class CarDropGameOver : MonoBehaviour 
{
	public GameObject GameOver;
	public GameObject fire;
	bool showstartapp;

	public static bool OnlyOnce = false;

	// Use this for initialization
	void Start () 
	{
		OnlyOnce = true;
		Time.timeScale = 1;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "CarUP") {
			Invoke ("t1", 1f);
			fire.SetActive(true);
		}
	}

	void t1()
	{
		GameOver.SetActive (true);
	}
}
