/*
 * LiftDown turns on the Animator of ten lift objects and, two seconds later, down turns them off
 * again, leaving each object where its animation reached, then shows the up button and hides the
 * down button. The field names match those of LiftButtonANim, and the button swap here is its
 * exact reverse.
 */
using UnityEngine;

public class LiftButtonDown1 : MonoBehaviour {
	public GameObject LiftUPButton;
	public GameObject LiftDownButton;
	public GameObject LiftUP1;
	public GameObject LiftUP2;
	public GameObject LiftUP3;
	public GameObject LiftUP4;
	public GameObject LiftUP5;
	public GameObject LiftUP6;
	public GameObject LiftUP7;
	public GameObject LiftUP8;
	public GameObject LiftUP9;
	public GameObject LiftUP10;
	/// <summary>
	/// Public so a UI button can call it; enabling an Animator only resumes whatever state it
	/// holds, so the direction comes from the Animator itself.
	/// </summary>
	public void LiftDown()
	{
		LiftUP1.gameObject.GetComponent<Animator> ().enabled = true;
		LiftUP2.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP3.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP4.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP5.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP6.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP7.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP8.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP9.gameObject.GetComponent<Animator>().enabled=true;
		LiftUP10.gameObject.GetComponent<Animator>().enabled=true;
		// Fixed two-second window on scaled time decides how far the animation plays before down
		// freezes it.
		Invoke ("down", 2f);
	}
	/// <summary>
	/// Each of the ten objects needs an Animator, or GetComponent returns null here.
	/// </summary>
	void down()
	{
		LiftUP1.gameObject.GetComponent<Animator> ().enabled = false;
		LiftUP2.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP3.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP4.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP5.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP6.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP7.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP8.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP9.gameObject.GetComponent<Animator>().enabled=false;
		LiftUP10.gameObject.GetComponent<Animator>().enabled=false;
		LiftUPButton.SetActive (true);
		LiftDownButton.SetActive (false);
	}
}
