using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {
	
	public GameObject[] lockIcons;  //locked icons
	public GameObject[] lockIconE2;  //locked icons
	private int _length;            
	public GameObject loadingScreen;
#region
	public GameObject lockE2;
#endregion


	private bool isLoading;
	private string sceneName;

	
	void OnEnable()
	{
		// The length of lockIcons is used for both loops, so lockIconE2 must be at least that long
		// or the second loop throws.
		_length=lockIcons.Length;    

		//unlocks the first scene here so user may continue
		if(!PlayerPrefs.HasKey("LevelWH0"))
		{
			PlayerPrefs.SetInt("LevelWH0",1);
		}

		// Every index from 0 to _length minus 1 is written as unlocked and its icon hidden, so all
		// stages open on every enable whatever was saved.
		for(int i=0;i<_length;i++)
		{
			PlayerPrefs.SetInt("LevelWH"+i,1);
			
			lockIcons[i].SetActive(false);
		}
		for(int i=0;i<_length;i++)
		{
			PlayerPrefs.SetInt("LevelTP"+i,1);
			
			lockIconE2[i].SetActive(false);
		}
		#region

		lockE2.SetActive (false);
		#endregion
	}
	
	//load Station 1 Level
	public void LoadE1Level(int levelNu)
	{
		//if its unlocked, load it
		if(PlayerPrefs.GetInt("LevelWH"+levelNu.ToString()) .Equals (1))
		{
			

			PlayerPrefs.SetInt("currentLevelNumber",levelNu);//sets current lvl
			// Every stage in this group loads the same scene, and the scene reads
			// currentLevelNumber to tell which stage to build.
			sceneName = "Environment1"; //all level scene always has same name
			loadingScreen.SetActive(true);
			StartCoroutine(Start_Loading());
		}
	}
	public void LoadE2Level(int levelNu)
	{
		//if its unlocked, load it
		if(PlayerPrefs.GetInt("LevelTP"+levelNu.ToString()) .Equals (1))
		{

			
			PlayerPrefs.SetInt("currentLevelNumber",levelNu);//sets current lvl
			sceneName = "Levels"; //all level scene always has same name
			loadingScreen.SetActive(true);
			StartCoroutine(Start_Loading());
		}
	}
	/// <summary>
	/// Waits 0.2 s, shows the interstitial, then roughly one second of frame time before loading;
	/// for example sixty frames of about 0.0167 s pass the 1 s mark.
	/// </summary>
	IEnumerator Start_Loading (){
		yield return new WaitForSeconds(0.2f);
		ShowVideoAd();

		float delay = 0;
		while(delay < 1)
		{
			// Uses scaled deltaTime, so a time scale of zero keeps this loop from ever finishing
			// and the scene never loads.
			delay += Time.deltaTime;
			yield return new WaitForSeconds(0);
		}
		
		SceneManager.LoadScene(sceneName);
	}
	
	private void ShowVideoAd()
	{
		Ads_Manager.Instance.ShowInterstitial();
	}
}
