/*
 * While the Player is inside this trigger, the traffic's CurvySpline component is disabled and
 * TyreRotation.Once is cleared; leaving the trigger restores both.
 */
using UnityEngine;

public class ControlTraffic : MonoBehaviour 
{
	public GameObject Traffic;
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			TyreRotation.Once = false;
			Traffic.GetComponent<CurvySpline> ().enabled = false;
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			TyreRotation.Once = true;
			Traffic.GetComponent<CurvySpline> ().enabled = true;
		}
	}

}
