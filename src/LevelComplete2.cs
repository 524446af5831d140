/*
 * When an object tagged Carry enters, it plays this object's audio, freezes the lifter and hides
 * every driving control behind a black panel. Three seconds later it swaps the Level object for
 * the level-complete panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelComplete2 : MonoBehaviour
{
    public GameObject Gas, Brake, Left, Right, Pause, Camera, LUP, LDN, Steering, SteeringControl, TimePannel, GameTime, Lifter, LevelComplete, Level, BlackPannel;

	private bool OnlyOnce;
    // Use this for initialization
    void start()
    {
		OnlyOnce = true;
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Carry")
        {

            GetComponent<AudioSource>().enabled = true;
            // The box collider is turned off right away, so a second Carry entry can't repeat the
            // sequence or queue another t1.
            GetComponent<BoxCollider>().enabled = false;
            Lifter.GetComponent<RCC_CarControllerV3>().enabled = false;
            Gas.SetActive(false);
            Brake.SetActive(false);
            Left.SetActive(false);
            Right.SetActive(false);

            // Both the objects and their Image components are switched off, the reverse of what
            // the description script turns on.
            Gas.GetComponent<Image>().enabled = false;
            Brake.GetComponent<Image>().enabled = false;
            Left.GetComponent<Image>().enabled = false;
            Right.GetComponent<Image>().enabled = false;
            BlackPannel.SetActive(true);
            Camera.SetActive(false);
            LUP.SetActive(false);
            LDN.SetActive(false);
            Steering.SetActive(false);
            SteeringControl.SetActive(false);
            TimePannel.SetActive(false);
            GameTime.SetActive(false);
            Pause.SetActive(false);
            Lifter.GetComponent<RCC_CarControllerV3>().enabled = false;
            // Disabling the controller and making the Rigidbody kinematic stops both input and
            // physics, so the lifter stays where it stopped.
            Lifter.GetComponent<Rigidbody>().isKinematic = true;

            Invoke("t1",3f);

        }
    }

    /// <summary>
    /// t1 runs 3 seconds after the trigger. It hides the black panel and Level, stops the sound by
    /// disabling the audio source, and shows LevelComplete.
    /// </summary>
    void t1() {

		BlackPannel.SetActive(false);
		Level.SetActive (false);
		GetComponent<AudioSource> ().enabled = false;
		LevelComplete.SetActive (true);
	
	}
}
