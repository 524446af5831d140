/*
 * Runs a timed tutorial from Start. After 1 second it shows the control hint, 2.5 seconds later a
 * hand pointer and press prompt, and 3 seconds after that it hides the hints and turns on the
 * driving controls, map, pause, help and skip buttons.
 */
using UnityEngine;
using UnityEngine.UI;
public class helpCode : MonoBehaviour
{
    public GameObject Gas, Brake, Left, Right, CamButton, Up, control;
	public GameObject Hand,press,Lifter,StartingCam,StartingCam2,Map,MapCamera,Pause,Help,Skip;
	// Use this for initialization
	void Start()
    {
        Invoke("t1",1f);

    }

	// Update is called once per frame
	void Update()
    {

	}
	void t1(){
        control.SetActive (true);
		Invoke ("t2",2.5f);
	}

	void t2() {
        Hand.SetActive(true);
        press.SetActive(true);
        Invoke("t3", 3f);
    }
	void t3() {
		Hand.SetActive (false);
        press.SetActive(false);
        control.SetActive(false);

        // The Traffic component on Lifter is enabled only at this last step, and the view switches
        // from StartingCam to StartingCam2. In all, 1 + 2.5 + 3 = 6.5 seconds pass after Start.
        Lifter.gameObject.GetComponent<Traffic>().enabled = true;
		Gas.SetActive (true);
		Brake.SetActive (true);
		Left.SetActive (true);
		Right.SetActive (true);
		CamButton.SetActive (true);
		Up.SetActive (true);
		StartingCam.SetActive (false);
		StartingCam2.SetActive (true);
		// The Image components are enabled as well as the objects, because activating an object
		// leaves a disabled Image hidden.
		Gas.gameObject.GetComponent<Image> ().enabled = true;
		Brake.gameObject.GetComponent<Image> ().enabled = true;
		Left.gameObject.GetComponent<Image> ().enabled = true;
		Right.gameObject.GetComponent<Image> ().enabled = true;
		Map.SetActive (true);
		MapCamera.SetActive (true);
		Pause.SetActive (true);

		Help.SetActive (true);
		Skip.SetActive (true);
	}
}
