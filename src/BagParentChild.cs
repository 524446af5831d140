/*
 * Hides the pick-up arrow when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class BagParentChild : MonoBehaviour 
{
	public GameObject PickArrow;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			PickArrow.SetActive (false);
		}

	}

}
