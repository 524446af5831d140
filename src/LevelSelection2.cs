/*
 * Every frame, each of nine lock objects whose PlayerPrefs key "1Lock2" to "1Lock10" equals 1 is
 * hidden, so a lock written during the scene disappears within a frame.
 */
using UnityEngine;

public class LevelSelection2 : MonoBehaviour {
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;       
	
	// Update is called once per frame
	void Update () {
		// GetInt returns 0 for a missing key, so a lock stays visible until its key is exactly 1;
		// nothing here shows a lock again.
		if(PlayerPrefs.GetInt("1Lock2")==1)
		{
			Lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock3")==1)
		{
			Lock3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock4")==1)
		{
			Lock4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock5")==1)
		{
			Lock5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock6")==1)
		{
			Lock6.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock7")==1)
		{
			Lock7.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock8")==1)
		{
			Lock8.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock9")==1)
		{
			Lock9.SetActive(false);
		}
		if(PlayerPrefs.GetInt("1Lock10")==1)
		{
			Lock10.SetActive(false);
		}
	}
}
