/*
 * Runs a ten-level selection screen: each LevelN button plays the click clip, shows the loading
 * panel, hides the selection panel and, three seconds later, has LeN hide the loading panel, store
 * N under the PlayerPrefs key "1Level" and activate the Nth object. Its key and its static
 * OnlyOnce1 are separate from LevelSelectionCode's "Level" and OnlyOnce1, so both screens keep
 * their own stored level.
 */
using UnityEngine;

public class LevelSelectionCode2 : MonoBehaviour
{
	public GameObject LoadingPannel;
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7;
	public GameObject L8;
	public GameObject L9;
	public GameObject L10;
	public GameObject Pannel;
	public static bool OnlyOnce1;
	public AudioClip  Click;  
	/// <summary>
	/// Start writes 0 under "1Level" and sets the class-wide OnlyOnce1 to true, both before any
	/// level button can fire.
	/// </summary>
	void Start ()
	{
		PlayerPrefs.SetInt ("1Level", 0);
		OnlyOnce1 = true;
	}
	/// <summary>
	/// Called only by name from Invoke in Level1, so the string there has to match this method
	/// name.
	/// </summary>
	void Le1()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 1);
		L1.SetActive (true);
	}
	void Le2()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 2);
		L2.SetActive (true);
	}
	void Le3()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 3);
		L3.SetActive (true);
	}
	void Le4()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 4);
		L4.SetActive (true);
	}
	void Le5()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 5);
		L5.SetActive (true);
	}
	void Le6()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 6);
		L6.SetActive (true);
	}
	void Le7()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 7);
		L7.SetActive (true);
	}
	void Le8()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 8);
		L8.SetActive (true);
	}
	void Le9()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 9);
		// Example: Level9 leads here, storing 9 under "1Level" and then showing L9.
		L9.SetActive (true);
	}
	void Le10()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("1Level", 10);
		L10.SetActive (true);
	}
	
	/// <summary>
	/// The click clip plays through PlayClipAtPoint, so this object needs no AudioSource of its
	/// own.
	/// </summary>
	public void  Level1 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		// The delay runs on scaled time; with Time.timeScale at 0 Le1 never fires.
		Invoke ("Le1", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level2 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le2", 3f);
		Pannel.SetActive (false);
		
	}
	
	public void  Level3 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le3", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level4 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le4", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level5 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le5", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level6 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le6", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level7 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le7", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level8 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le8", 3f);
		Pannel.SetActive (false);
	}
	
	public void  Level9 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le9", 3f);
		Pannel.SetActive (false);
	}

	public void  Level10 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le10", 3f);
		Pannel.SetActive (false);
	}

	/// <summary>
	/// Returns to the scene named "MainMenu", which has to be in the build settings.
	/// </summary>
	public void  Back ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.LoadLevel ("MainMenu");
	}
}
