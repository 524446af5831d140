/*
 * Trigger that reports level completion to the GameManager when a DropCar or Carry object arrives,
 * or when the Player arrives on level 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelComplete : MonoBehaviour
{
    /// <summary>
    /// Legacy
    /// </summary>
    public static bool OnlyOnce= false;

    void Start()
    {
        OnlyOnce = true;
        Time.timeScale = 1;
    }

    void OnTriggerEnter(Collider col)
    {
       
        string tag = col.gameObject.tag;
        if (tag.Equals("DropCar")) {
            // Each branch disables the entering collider first, so that object stops firing this
            // trigger.
            col.enabled = false;
                GameManager.instance.EnableCompletePanel();
            
        }

        else if(tag.Equals("Carry")) {
            col.enabled = false;
            GameManager.instance.EnableCompletePanel();
        }

        else if (tag.Equals("Player") && GameManager.currentLevelNumber.Equals(0)) {
            col.enabled = false;
            GameManager.instance.EnableCompletePanel();
        
         
        }

    }

}
