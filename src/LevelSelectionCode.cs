/*
 * Runs a sixteen-level selection screen in which each public LevelN button handler plays the click
 * clip, shows the loading panel, hides the selection panel and schedules its matching LeN by name
 * three seconds later. That LeN hides the loading panel, stores N under the PlayerPrefs key
 * "Level" and activates the Nth level object. Start resets the stored level to 0 before any button
 * is pressed, and Back leaves for the main menu scene.
 */
using UnityEngine;

public class LevelSelectionCode : MonoBehaviour
{
	/// <summary>
	/// Shown by every LevelN handler and hidden again by its LeN once the three-second delay ends.
	/// </summary>
	public GameObject LoadingPannel;
	/// <summary>
	/// L1 to L16 are activated one per level by Le1 to Le16; nothing in this class deactivates any
	/// of them.
	/// </summary>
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
	public GameObject L11;
	public GameObject L12;
	public GameObject L13;
	public GameObject L14;
	public GameObject L15;
	public GameObject L16;
	public GameObject Pannel;
	/// <summary>
	/// Static, so the true set in Start belongs to the class rather than to this instance and keeps
	/// its value across scene loads in the same run.
	/// </summary>
	public static bool OnlyOnce1;
	public AudioClip  Click;  

	void Start ()
	{
		// Each start stores 0 under "Level", so a number left from an earlier session reads as 0
		// until an LeN stores a new one.
		PlayerPrefs.SetInt ("Level", 0);
		OnlyOnce1 = true;
	}
	/// <summary>
	/// Reached only through Invoke("Le1") in Level1; Invoke looks the method up by its name string
	/// at run time, so renaming it needs the string changed too.
	/// </summary>
	void Le1()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 1);
		L1.SetActive (true);
	}
	void Le2()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 2);
		L2.SetActive (true);
	}
	void Le3()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 3);
		L3.SetActive (true);
	}
	void Le4()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 4);
		L4.SetActive (true);
	}
	void Le5()
	{
		LoadingPannel.SetActive (false);
		// Example: pressing Level5 leads here three seconds later, storing 5 under "Level" and
		// then showing L5.
		PlayerPrefs.SetInt ("Level", 5);
		L5.SetActive (true);
	}
	void Le6()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 6);
		L6.SetActive (true);
	}
	void Le7()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 7);
		L7.SetActive (true);
	}
	void Le8()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 8);
		L8.SetActive (true);
	}
	void Le9()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 9);
		L9.SetActive (true);
	}
	void Le10()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 10);
		L10.SetActive (true);
	}
	void Le11()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 11);
		L11.SetActive (true);
	}
	void Le12()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 12);
		L12.SetActive (true);
	}
	void Le13()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 13);
		L13.SetActive (true);
	}
	void Le14()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 14);
		L14.SetActive (true);
	}
	void Le15()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 15);
		L15.SetActive (true);
	}
	void Le16()
	{
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 16);
		L16.SetActive (true);
	}

	/// <summary>
	/// PlayClipAtPoint plays Click at this object's position through a temporary source, so this
	/// object needs no AudioSource of its own.
	/// </summary>
	public void  Level1 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		// Invoke follows scaled time, so with Time.timeScale at 0 Le1 never runs and the loading
		// panel stays up.
		Invoke ("Le1", 3f);
		Pannel.SetActive (false);
	}

	public void  Level2 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		// Calling Level2 twice before the delay ends schedules Le2 twice; the second run repeats
		// the same writes.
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

	public void  Level11 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le11", 3f);
		Pannel.SetActive (false);
	}

	public void  Level12 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le12", 3f);
		Pannel.SetActive (false);
	}

	public void  Level13 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le13", 3f);
		Pannel.SetActive (false);
	}

	public void  Level14 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le14", 3f);
		Pannel.SetActive (false);
	}

	public void  Level15 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le15", 3f);
		Pannel.SetActive (false);
	}

	public void  Level16 ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		
		Invoke ("Le16", 3f);
		Pannel.SetActive (false);
	}

	/// <summary>
	/// Loads the scene named "MainMenu" by name, so that scene has to be listed in the build
	/// settings.
	/// </summary>
	public void  Back ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.LoadLevel ("MainMenu");
	}
}
