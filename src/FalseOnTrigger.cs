/*
 * Deactivates T1 two seconds after an object tagged Carry enters this trigger.
 */
using UnityEngine;

public class FalseOnTrigger : MonoBehaviour 
{
	public GameObject T1;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Carry") 
		{
			Invoke ("t1", 2);
		}
	}

	void t1()
	{
		T1.SetActive (false);
	}
}
