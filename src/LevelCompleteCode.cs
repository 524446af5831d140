/*
 * Button handlers on a level-complete panel; each one plays the click sound, then loads a scene.
 */
using UnityEngine;

public class LevelCompleteCode : MonoBehaviour
{
    /// <summary>
    /// Legacy
    /// </summary>
    public AudioClip Click;
	public void Home() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Application.LoadLevel ("LoadingAnim");

	}
	public void RESTART() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		// RESTART stores 0 and CONTINUE stores 1 under the Restart key; the value persists across
		// the scene load that follows.
		PlayerPrefs.SetInt ("Restart", 0);
		Application.LoadLevel (Application.loadedLevelName);

	}
	public void CONTINUE() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		Application.LoadLevel ("Levels");

	}
}
