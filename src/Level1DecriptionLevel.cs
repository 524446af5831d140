/*
 * Closes the level description when Play is pressed. It plays the PannelDescriptionOff animation
 * on P, waits 1.2 seconds so the animation can run, then turns on all the driving UI, the timer
 * and the lifter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1DecriptionLevel : MonoBehaviour
{
    public GameObject Gas, Brake, Left, Right, Pause, Camera, LUP, LDN, Steering, SteeringControl, TimePannel, GameTime, Lifter, DescriptionLevel, P;
   
	public void Play()
    {
		P.GetComponent<Animation> ().Play ("PannelDescriptionOff");
		Invoke ("t1",1.2f);

    }
    void t1(){

		Gas.SetActive (true);
		Brake.SetActive (true);
		Left.SetActive (true);
		Right.SetActive (true);
		Gas.GetComponent<Image> ().enabled = true;
		Brake.GetComponent<Image> ().enabled = true;
		Left.GetComponent<Image> ().enabled = true;
		Right.GetComponent<Image> ().enabled = true;
		Pause.SetActive (true);
		Camera.SetActive (true);
		LUP.SetActive (true);
		LDN.SetActive (true);
		Steering.SetActive (true);
		SteeringControl.SetActive (true);
		TimePannel.SetActive (true);
		GameTime.SetActive (true);
		// The lifter's controller is enabled and its Rigidbody made non-kinematic so physics moves
		// it again; the description object is hidden last.
		Lifter.GetComponent<RCC_CarControllerV3> ().enabled = true;
		Lifter.GetComponent<Rigidbody> ().isKinematic = false;
		DescriptionLevel.SetActive (false);
	}
}
