/*
 * Keeps the control panels in step with RCC_Settings' mobile controller choice. Start shows Till1
 * for TouchScreen and Steering1 for any other setting. ShowControl switches the setting between
 * TouchScreen and SteeringWheel and swaps the panels to match.
 */
using UnityEngine;

public class controlScript : MonoBehaviour 
{
	public GameObject Steering1, Till1;

	int count;

	void Start()
	{
		if (RCC_Settings.Instance.mobileController.Equals (RCC_Settings.MobileController.TouchScreen))
			ButtonControl ();
		else
			SteerControl ();
	}

	void ButtonControl()
	{
		Steering1.SetActive (false);
		Till1.SetActive (true);
		// Both callers reach this only while count is 0, so count becomes 1 and the next
		// ShowControl switches to the steering wheel.
		count++;
	}

	void SteerControl()
	{
		Steering1.SetActive (true);
		Till1.SetActive (false);
		count = 0;
	}

	public void ShowControl()
	{
		if (count == 0) 
		{
			RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.TouchScreen;
			ButtonControl ();
		}
		else if (count == 1) 
		{
			RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.SteeringWheel;
			SteerControl ();
		}

	}

}
