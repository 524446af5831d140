/*
 * ShowControl alternates between showing Steering1 and Till1 on successive calls, starting with
 * Steering1; count, which is 0 or 1, holds the next state.
 */
using UnityEngine;

public class Control : MonoBehaviour 
{
	public GameObject Lifter1, Lifter2, Lifter3, Lifter4, Lifter5, Lifter6, Lifter7, Lifter8, Lifter9, Lifter10, Steering1,
	Till1;

	int count;

	public void ShowControl()
	{
		if(count == 0)
		{
			Steering1.SetActive (true);
			Till1.SetActive (false);
			count++;
		}
		else if(count == 1)
		{
			Steering1.SetActive (false);
			Till1.SetActive (true);
			count = 0;
		}

	}
}
