using UnityEngine;

/// <summary>
/// instance is set in Awake, so only the last lift to wake gets the button calls when there are
/// several.
/// </summary>
public class LiftUpDown : MonoBehaviour {
	public static LiftUpDown instance;
	public static bool UP;
	public static bool Down;
	private AudioSource folkAudio;
	void Awake()
	{
		instance = this;

		folkAudio = GetComponent<AudioSource>();
	}
	
	public void UpButtonPressed()
	{
		folkAudio.enabled=true;
		UP = true;
	}
	public void UpButtonRelease()
	{
		folkAudio.enabled=false;
		UP = false;
	}
	public void DownButtonPressed()
	{
		folkAudio.enabled=true;
		Down = true;
	}
	public void DownButtonReleased()
	{
		folkAudio.enabled=false;
		Down = false;
	}
	// Update is called once per frame
	void Update () {
		// Local height is kept near the range -1.3 to 1.2; since the checks come before the move,
		// one frame can overshoot by about speed times deltaTime.
		if (transform.localPosition.y > 1.2f) {
				folkAudio.enabled=false;
				UP = false;
			}
			if (transform.localPosition.y < -1.3f) {
			folkAudio.enabled=false;
				Down = false;
			}
			// Moves at one unit per second in local space, and the sound is switched on again
			// while a flag stays set.
			if (UP) {
			folkAudio.enabled=true;
			transform.Translate (0, 1*Time.deltaTime, 0);
			}
			if (Down) {
			folkAudio.enabled=true;
			transform.Translate (0, -1*Time.deltaTime, 0);
			}
	}
}
