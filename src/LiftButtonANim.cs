/*
 * Lift turns on the Animator of ten lift objects and, two seconds later, up turns them all off
 * again, which freezes each object in the pose it reached, then hides the up button and shows the
 * down button. Each of the ten objects needs an Animator component; GetComponent returns null
 * otherwise.
 */
using UnityEngine;

public class LiftButtonANim : MonoBehaviour {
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
	/// Public so a UI button can call it; it starts the animation and leaves stopping it to the
	/// delayed up call.
	/// </summary>
	public void Lift()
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
		// The two-second wait is fixed, not read from any clip length, so it sets how much of each
		// animation plays; it also follows scaled time.
		Invoke ("up", 2f);
	}
	/// <summary>
	/// Disables the same ten Animators in the same order, then swaps the visible button so only the
	/// down control is offered.
	/// </summary>
	void up()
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
		LiftUPButton.SetActive (false);
		LiftDownButton.SetActive (true);
	}
	}
