/*
 * When the Player enters this trigger, the pick-up marker is hidden and the finish marker is
 * shown.
 */
using UnityEngine;

public class CarPickCode : MonoBehaviour 
{
	public GameObject PointCarPick;
	public GameObject PointFinish;

	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PointCarPick.SetActive (false);
			PointFinish.SetActive (true);
		}
	}
}
