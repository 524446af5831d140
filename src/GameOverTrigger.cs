/*
 * Ends the level through the GameManager's game-over path when an object tagged Ground or CarUP
 * enters this trigger.
 */
using UnityEngine;

public class GameOverTrigger : MonoBehaviour
{
    private bool OnlyOnce;
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.CompareTag("Ground") || col.gameObject.CompareTag("CarUP"))
        {
            GameManager.instance.EnableGamerOverPanel();
        }
    }

    // Use this for initialization
    void Start()
    {
        OnlyOnce = true;
    }
}
