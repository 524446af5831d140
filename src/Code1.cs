/*
 * Activates c1 every frame and schedules t1, which activates c2 one second later.
 */
using UnityEngine;

public class Code1 : MonoBehaviour 
{
	public GameObject c1, c2;

	void Awake () 
	{

	}

	void Update()
	{
		Invoke ("t1", 1);
		c1.SetActive (true);
	}

	void t1()
	{
		c2.SetActive (true);
	}

}
