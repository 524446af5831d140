/*
 * Drives the level's intro screen and its on-screen controls. Start shows the story panel and
 * hides the driving buttons, the camera button and the timer. Skip closes the story, turns those
 * elements and the map camera on, and lets the lifter drive. ShowControl cycles among the Till1,
 * Keys1 and Steering1 panels, and the Steering, LeftRight and Till methods only play a click.
 */
using UnityEngine;

public class ControlCode : MonoBehaviour 
{
	public GameObject TimeShow, StoryPannel, Time1, Camera, Race, Brake, Left, Right, Pause, Up, D, Steering1, Till1, Keys1,RCCCamera,
	MapCamera, Lifter;
	public AudioClip Click;

	int count;


	void Start()
	{
		TimeShow.SetActive (false);
		Time.timeScale = 1;
		RCCCamera.SetActive (true);
		StoryPannel.SetActive (true);
		Camera.SetActive (false);
		Race.SetActive (false);
		Brake.SetActive (false);
		Pause.SetActive (false);
		Up.SetActive (false);
		D.SetActive (false);
		Left.SetActive (false);
		Right.SetActive (false);
		Steering1.SetActive (false);
		// The Image components are switched off along with the objects, and Skip turns both back
		// on; re-enabling only the objects would leave these buttons undrawn.
		Race.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		Brake.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		Left.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		Right.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = false;
	}
	public void Skip()
	{
		TimeShow.SetActive (true);
		Steering1.SetActive (true);
		// The lifter moves under physics once its controller is enabled and its Rigidbody is no
		// longer kinematic.
		Lifter.GetComponent<RCC_CarControllerV3> ().enabled = true;
		Lifter.GetComponent<Rigidbody> ().isKinematic = false;
		Camera.SetActive (true);
		Race.SetActive (true);
		Brake.SetActive (true);
		Pause.SetActive (true);
		Up.SetActive (true);
		D.SetActive (true);
		Left.SetActive (true);
		Right.SetActive (true);
		Race.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Brake.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Left.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Right.gameObject.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		MapCamera.SetActive (true);
		Time1.SetActive (true);
		Race.SetActive (true);
		StoryPannel.SetActive (false);

	}

	public void Steering()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void LeftRight()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void Till()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void ShowControl()
	{
		// Skip shows Steering1 while count is 0, so the first call switches to Till1, the second
		// to Keys1, and the third back to Steering1.
		if (count == 0) 
		{
			Steering1.SetActive (false);
			Till1.SetActive (true);
			Keys1.SetActive (false);
			count++;
		} 
		else if (count == 1) 
		{
			Steering1.SetActive (false);
			Till1.SetActive (false);
			Keys1.SetActive (true);
			count++;
		} 
			else if(count == 2)
		{
			Steering1.SetActive (true);
			Till1.SetActive (false);
			Keys1.SetActive (false);
			count = 0;
		}

	}
}
