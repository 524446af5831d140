/*
 * Counts down the level's time limit in this object's Text and ends the level when time runs out.
 * Start takes the limit from the current level and refreshes the label every 0.1 seconds. Update
 * subtracts one second per elapsed second while timestop is true. When Seconds reaches -2, it
 * disables the lifter and opens the game-over panel, once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameTime : MonoBehaviour {
	public int Seconds = 5;
	private Text timerText;
	public static bool timestop;
	public float at;
	float differences;
	public bool showgui;

	bool OnlyOnce;

	void Start ()
	{
		OnlyOnce = true;
		timerText = GetComponent<Text> ();
		Time.timeScale = 1;
		timestop = true;
		Seconds = TotalTime (GameManager.currentLevelNumber);
		InvokeRepeating ("ShowTime", 0f, 0.1f);
		
	}
	void ShowTime()
	{
		if (timestop) {
			timerText.text = formateTime ();//format seconds as min:secs
		} else {
			timerText.text = string.Empty;
		}
	}
		
	void Update()
	{
		at += Time.deltaTime;
		if (at >= 1 && timestop) {
			Seconds -= 1;
			at = 0;
		}
		// OnlyOnce keeps the game-over step from repeating on the following frames.
		if (Seconds == -2 && OnlyOnce) 
		{
			OnlyOnce = false;
			GameManager.instance.Lifter.enabled = false;
			GameManager.instance.EnableGamerOverPanel ();

		}
	}

	string formateTime(){
		int min = Seconds/ 60;
		int sec = Seconds % 60;
		// For example, 125 seconds gives min 2 and sec 5, shown as 02:05.
		return min.ToString("D2") + ":" + sec.ToString("D2");
	}

	int TotalTime (int levelNumber)
	{
		if (SceneManager.GetActiveScene ().name.Equals ("Environment1")) 
		{
			// Indexed by level number, so only levels 0 to 9 have entries; level 2 gets 120
			// seconds.
			int[] timeEnvirnment1 = {60, 60, 120, 120, 120, 150, 150, 150,120, 150};
			return timeEnvirnment1 [levelNumber];
		} 
		else
			return 200;
	}

}
