using UnityEngine;

public class GoToMainMenu : MonoBehaviour
{

	// Use this for initialization
	private bool OnlyOnce;
	void Start () {
		OnlyOnce = true;
		// The loading scene shows for two seconds, then t2 opens the main menu.
		Invoke ("t2",2f);
	}

	void t2(){
		Application.LoadLevel ("MainMenu");
	}
}
