/*
 * When an object tagged Player enters this trigger, the timer object is hidden, the lifter's
 * RCC_CarControllerV3 is disabled and its Rigidbody made kinematic, and two seconds later the
 * lifter is hidden and the level-complete panel shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelCompleteLevel1 : MonoBehaviour {
	public static bool OnlyOnce=false;
	public GameObject Liffter;
	public GameObject Time;
	public GameObject LevelCompletePannel;
	bool showstartapp;

	void t1()
	{
		Liffter.SetActive (false);
		LevelCompletePannel.SetActive (true);
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			Time.SetActive(false);
			Liffter.GetComponent<RCC_CarControllerV3>().enabled=false;
			Liffter.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			// Each Player entry schedules another t1, so the frozen lifter stays visible for two
			// seconds first.
			Invoke("t1",2f);
		}
	}
}
