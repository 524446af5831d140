/*
 * Activates c3 every frame and schedules t1, which one second later activates c1 and deactivates
 * c3 and c2.
 */
using UnityEngine;

public class Code3 : MonoBehaviour 
{
	public GameObject c3, c1, c2;

	void Awake () 
	{

	}

	void Update()
	{
		Invoke ("t1", 1);
		c3.SetActive (true);
	}

	void t1()
	{
		c1.SetActive (true);
		c3.SetActive (false);
		c2.SetActive (false);
	}

}
