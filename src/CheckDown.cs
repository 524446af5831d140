/*
 * While the Player stays in this trigger, the LD flag of both lift controllers is held false.
 */
using UnityEngine;

public class CheckDown : MonoBehaviour 
{
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			LiftUPDownControl.LD = false;
			LiftUPDownControl2.LD = false;
		}
	}
}
