/*
 * While the Player stays in this trigger, the LU flag of both lift controllers is held false.
 */
using UnityEngine;

public class CheckUP : MonoBehaviour 
{
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			LiftUPDownControl.LU = false;
			LiftUPDownControl2.LU = false;
		}
	}
}
