using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameTime2 : MonoBehaviour
{
    /// <summary>
    /// The count goes down once per second of game time. It is shown before each step, so the label
    /// shows 00:-01 for the last second and stops there when Seconds hits -2.
    /// </summary>
    public int Seconds = 5;
    public Text TimeR;
    public GameObject Lift1, Lift2, Lift3, Lift4, Lift5, Lift6, Lift7, Lift8, Lift9, Lift10;
    public static bool timestop;
    public GameObject GameOver1;
    public float at;
    private float differences;
    public bool showgui;
    private bool OnlyOnce;
	// Use this for initialization
	void Start () {
		OnlyOnce = true;
		Time.timeScale = 1;
        timestop = true;
        
	}

    // Update is called once per frame
    void Update()
    {
        at = at + Time.deltaTime;       
        // Counting pauses while timestop is false; Start turns it on.
        if (at >= 1  && timestop)
        {

            TimeR.text = formateTime();


            Seconds--;
            at = 0;
        }

        // Hits -2 two ticks after the label shows 00:00. It then stops the count, disables all ten
        // lifters and shows the game-over object every frame until the scene changes.
        if (Seconds == -2) {
            timestop = false;
            Lift1.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift2.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift3.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift4.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift5.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift6.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift7.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift8.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift9.GetComponent<RCC_CarControllerV3>().enabled = false;
            Lift10.GetComponent<RCC_CarControllerV3>().enabled = false;
			GameOver1.SetActive (true);
		}

	}

    private string formateTime()
    {

        // Example: 75 seconds gives "01:15". D2 pads each part to two digits.
        int min = Seconds / 60;
        int sec = Seconds % 60;
        return min.ToString("D2") + ":" + sec.ToString("D2");

    }
}
