/*
 * Runs the same completion sequence as the Carry version but fires on the Player tag. It hides the
 * driving controls behind a black panel, freezes the lifter, and after three seconds shows the
 * level-complete panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelCompleteE1 : MonoBehaviour
{
    public GameObject Gas, Brake, Left, Right, Pause, Camera, LUP, LDN, Steering, SteeringControl, TimePannel, GameTime, Lifter, LevelComplete, Level, BlackPannel;

	private bool OnlyOnce;
    // Use this for initialization
    void start()
    {
		OnlyOnce = true;
    }
    /// <summary>
    /// The collider is left enabled here and no audio is played, so every Player entry runs this
    /// block again and queues its own t1.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Gas.SetActive(false);
            Brake.SetActive(false);
            Left.SetActive(false);
            Right.SetActive(false);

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
            // With the controller off and the Rigidbody kinematic, the lifter holds still through
            // the 3-second wait.
            Lifter.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lifter.GetComponent<Rigidbody>().isKinematic = true;

         
            Invoke("t1",3f);

        }
    }

    /// <summary>
    /// t1 ends the sequence: the black panel and Level object are hidden, and LevelComplete appears
    /// in their place.
    /// </summary>
    void t1() {

		BlackPannel.SetActive(false);
		Level.SetActive (false);
        LevelComplete.SetActive (true);
	
	}
}
