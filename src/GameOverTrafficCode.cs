using UnityEngine;

public class GameOverTrafficCode : MonoBehaviour
{
    /// <summary>
    /// Legacy
    /// </summary>
    public GameObject GameOverPannel,Lifter,Fire;
	// Use this for initialization
	void Start()
    {

	}

	// Update is called once per frame
	void Update()
    {

	}

	void t1() {
		GameOverPannel.SetActive (true);
		Lifter.SetActive (false);
	}

	void OnTriggerEnter(Collider col)
	{
		// Fire shows at once and the panel a second later.
		if (col.gameObject.tag == "Player") {
			Invoke ("t1",1f);
			Fire.SetActive (true);
		}
    }
}
