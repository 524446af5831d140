/*
 * When an object tagged Player enters this trigger, it hides the Traffic object and then asks the
 * GameManager to show its game-over panel.
 */
using UnityEngine;

public class Gameover1 : MonoBehaviour
{

    public GameObject Traffic,GameOver;

	private bool OnlyOnce;
    // Use this for initialization
    void Start()
    {

		OnlyOnce = true;
    }

	void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.tag == "Player")
        {
            Traffic.SetActive(false);
            GameManager.instance.EnableGamerOverPanel();
        }
		
	}
}
