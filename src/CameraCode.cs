/*
 * Cycles the active view through front, top, right wheel, left wheel and back to the main camera,
 * one step per Count call, playing a click at each step. The count field holds the step from 0 to
 * 4 and wraps to 0. Start fills in the main camera from the scene's RCC_Camera when it is
 * unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraCode : MonoBehaviour 
{
	public AudioClip Click;
	public static CameraCode instance;
	public GameObject RccMaincam, Topcam, Frontcam, Rwheelcam, Lwheelcam;
	int count;

	// Use this for initialization
	void Start () 
	{
		instance = this;

		if (RccMaincam == null) 
			RccMaincam = FindObjectOfType<RCC_Camera> ().gameObject;
	}

	public void Count()
	{

		if (count == 0) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Frontcam.SetActive(true);
			RccMaincam.SetActive (false);
			Topcam.SetActive (false);
			count++;
		} 
		else if (count == 1) 
		{
			
			AudioSource.PlayClipAtPoint(Click, transform.position);
			RccMaincam.SetActive (false);
			Frontcam.SetActive(false);
			Topcam.SetActive (true);
			count++;
		}
		else if (count == 2) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);

			// Step 2 turns on only the right wheel camera; RccMaincam is still off from the
			// earlier steps.
			Rwheelcam.SetActive(true);
			Topcam.SetActive (false);
			Frontcam.SetActive(false);
			count++;
		}
		else if (count == 3) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);

			Rwheelcam.SetActive(false);
			Lwheelcam.SetActive(true);
			Topcam.SetActive (false);
			Frontcam.SetActive(false);
			count++;
		}
		else if (count == 4) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);

			// The last step resets every other camera, so the cycle starts from a single active
			// camera again.
			Rwheelcam.SetActive(false);
			RccMaincam.SetActive (true);
			Lwheelcam.SetActive(false);
			Topcam.SetActive (false);
			Frontcam.SetActive(false);
			count = 0;
		}
	}
}
