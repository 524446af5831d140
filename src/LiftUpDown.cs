/*
 * While the static UP or Down flag is set, this transform moves one unit per second on its local y
 * axis with its audio on, and each flag clears once localPosition.y passes 1.2 above or -1.3
 * below.
 */
using UnityEngine;

public class LiftUpDown : MonoBehaviour {
	public static LiftUpDown instance;
	public static bool UP;
	public static bool Down;
	private AudioSource forkAudio;
	void Awake()
	{
		// Each Awake overwrites instance, so with several copies the last one awakened receives
		// the button calls.
		instance = this;

		forkAudio = GetComponent<AudioSource>();
	}
	
	public void UpButtonPressed()
	{
		forkAudio.enabled=true;
		UP = true;
	}
	public void UpButtonRelease()
	{
		forkAudio.enabled=false;
		UP = false;
	}
	public void DownButtonPressed()
	{
		forkAudio.enabled=true;
		Down = true;
	}
	public void DownButtonReleased()
	{
		forkAudio.enabled=false;
		Down = false;
	}
	// Update is called once per frame
	void Update () {
		// Limits are checked before the move, so one frame's step can end slightly past 1.2; with
		// UP and Down both set, the two moves cancel.
		if (transform.localPosition.y > 1.2f) {
				forkAudio.enabled=false;
				UP = false;
			}
			if (transform.localPosition.y < -1.3f) {
			forkAudio.enabled=false;
				Down = false;
			}
			if (UP) {
			forkAudio.enabled=true;
			transform.Translate (0, 1*Time.deltaTime, 0);
			}
			if (Down) {
			forkAudio.enabled=true;
			transform.Translate (0, -1*Time.deltaTime, 0);
			}
	}
}
