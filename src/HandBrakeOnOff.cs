/*
 * Swaps two UI buttons, a handbrake and a brake, by toggling their objects and their Image and
 * Button components.
 */
using UnityEngine;
using UnityEngine.UI;
public class HandBrakeOnOff : MonoBehaviour
{

    public GameObject Handbrake;
    public GameObject brake;

    void Start()
    {

        // At start only the handbrake image shows; the brake object is hidden and its image and
        // button are turned off.
        brake.gameObject.GetComponent<Image>().enabled = false;
        brake.gameObject.GetComponent<Button>().enabled = false;

        Handbrake.gameObject.GetComponent<Image>().enabled = true;

        brake.SetActive(false);

    }
    void Update()
    {
    }

    public void HandbrakeButton()
    {

        print("handbrakeWOrk");


    }
    /// <summary>
    /// Pressing brake brings back the handbrake button and hides the brake one. HandbrakeButton
    /// only logs a message, so nothing in this class shows the brake again.
    /// </summary>
    public void brakeButton()
    {

        Handbrake.SetActive(true); 
        brake.SetActive(false);
        brake.gameObject.GetComponent<Image>().enabled = false;
        brake.gameObject.GetComponent<Button>().enabled = false;
        Handbrake.gameObject.GetComponent<Image>().enabled = true;
        Handbrake.gameObject.GetComponent<Button>().enabled = true;

    }

}
