/*
 * Handles the buttons on a game-over panel. Each button plays the click sound, then either reloads
 * the current level or loads the loading scene. Start resets the time scale to 1 so play is not
 * left frozen.
 */
using UnityEngine;

public class GameOverCode : MonoBehaviour
{
    /// <summary>
    /// Legacy
    /// </summary>
    public GameObject GameOvers;
	public AudioClip Click;

	public GameObject truck;

	public bool onlyonce;
    // Use this for initialization
    void Start()
    {

		onlyonce = true;
		Time.timeScale = 1;
    }
		void update(){
		truck.gameObject.GetComponent<AudioSource> ().enabled = false;
    }


   
	public void Restart() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		GameOvers.SetActive(false);
		// The Restart and Map keys are written before the reload so the stored values carry into
		// the reloaded scene.
		PlayerPrefs.SetInt ("Restart", 0);
		PlayerPrefs.SetInt ("Map", 1);
		Application.LoadLevel(Application.loadedLevelName);

	}
	public void Main() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		// Main loads the loading scene only while onlyonce is true; Start sets it true and nothing
		// in this class clears it.
		if (onlyonce) {
			Application.LoadLevel ("LoadingAnim");
		}

	}
}
