using UnityEngine;

public class GoToMainMenu : MonoBehaviour
{

	// Use this for initialization
	private bool OnlyOnce;
	void Start () {
		OnlyOnce = true;
		// t2 is empty, so this call does nothing.
		Invoke ("t2",2f);
	}

	void t2(){
	}
}
