/*
 * Relays press and release of the up and down controls to the static LiftUpDown.instance, which
 * has to exist and have run Awake first.
 */
using UnityEngine;

public class LiftUPDownControl : MonoBehaviour {
	public static bool LU;
	public static bool LD;
	float Limit;
	Transform Lift;
	private AudioSource liftingAudiosource;

	public void UP()
	{
		LiftUpDown.instance.UpButtonPressed();
	}
	public void UPOFF()
	{
		LiftUpDown.instance.UpButtonRelease();
	}
	public void DOWN()
	{
		LiftUpDown.instance.DownButtonPressed();
	}
	public void DOWNOFF()
	{
		LiftUpDown.instance.DownButtonReleased();
	}
}
