using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives one level in single player: intro panel, pause, fail and complete screens, the ad calls
/// tied to them, and the per-level text and start poses.
/// </summary>
public class GameManager : MonoBehaviour
{
    /*
    Script name: GameManager
    Purpose: Controlling The Gameplay in Single player mode.
    */
    #region Public Variables
    public static GameManager instance;         //creating instance of GamManagerScript.
    /// <summary>
    /// Zero-based: level 0 is shown as "Level : 1", and this value indexes the description,
    /// position and rotation tables.
    /// </summary>
    public static int currentLevelNumber = 1;   //holds the current LevelNumber.
    [HideInInspector]
    public RCC_CarControllerV3 Lifter; //Store Lifter

    //Ui PAnel references.
    public GameObject PausePannel;
    public GameObject gamePlayPanel;
    public GameObject descriptionPanel;
    public GameObject gameOverPanel;
    public GameObject levelCompletePanel;
    public GameObject nextButton;
    public GameObject loadingPanel;

    //Level Description and Level Name
    public Text levelDescriptionText;
    public Text levelNameText;


    //Sound Effect
    public AudioClip Click;


    #endregion


    #region Private Variables
    /// <summary>
    /// Guards the fail and complete panels and the pause ad so a second trigger in the same round
    /// cannot show another ad or count another fail. Resume sets it back to true.
    /// </summary>
    private bool showAdOnce; //condition used to show the ad  once after level completion or after fail condition.
    #endregion

    #region counter
    /// <summary>
    /// Static, so it survives scene reloads from Restart and counts fails across them.
    /// </summary>
    public static int failCounter;//Counter indiacting how many times player loses the level.

    #endregion

    #region MonobehaviourCallBacks


    private void Awake()                                            //Called First
    {
        instance = this;                                            //assigning static instance to this instance of GameManager. 
        // Read before Start so Mission and the lifter pose use the saved level. When the key is
        // missing this gives 0, the first level.
        currentLevelNumber = PlayerPrefs.GetInt("currentLevelNumber"); //getting the current level number which was stored previously in    //playerprefs.

        MenuManager.isShowLevel = true;



        // Takes the first car controller in the scene, so the scene must hold exactly one, or the
        // first found must be the lifter.
        Lifter = FindObjectOfType<RCC_CarControllerV3>();

    }
    private void Start()
    {                                            
        showAdOnce = true;                                          //showing ad once.
        descriptionPanel.SetActive(true);                           //enabling the description panel at level start.
        Mission();


        // "S" is set to 1 by Pause and to 0 by every scene-leaving button. If the game quit while
        // paused, the next level starts with its music muted.
        if (PlayerPrefs.GetInt("S") == 1)
        {
            GetComponent<AudioSource>().volume = 0;                     //Sound
            GetComponent<AudioSource>().enabled = false;                //Sound
        }
        else
        {
            GetComponent<AudioSource>().enabled = true;                //Sound
            GetComponent<AudioSource>().volume = 1;                     //Sound
            GetComponent<AudioSource>().Play();                         //Sound
        }

        //lifter reset
        if (SceneManager.GetActiveScene().name.Equals("Environment1")) {
            Lifter.transform.position = lifterPosition(currentLevelNumber);
            Lifter.transform.localEulerAngles = lifterRotation(currentLevelNumber);
        }
        else
        {
            // Delayed, with the police station moved first, 0.18s against 0.2s, so the markers are
            // found after the scene has settled.
            Invoke("ResetLifter", 0.2f);
            Invoke("ResetPoliceStation", 0.18f);

        }

        
      

        loadingPanel.SetActive(false);                                  //hides the loading panel.
        HideLargeBanner();
        ShowSmallBanner();

    }


    void ResetLifter()
    {
        Transform lifterPos = GameObject.FindGameObjectWithTag("LifterPosition").transform;
        Lifter.transform.position = lifterPos.position;
        Lifter.transform.localEulerAngles = lifterPos.localEulerAngles;
    }
    void ResetPoliceStation() {

        Transform PoliceStation = GameObject.Find("PoliceStation").transform;
        Transform PoliceStationPos = GameObject.FindGameObjectWithTag("PoliceStation").transform;
        PoliceStation.position = PoliceStationPos.position;
        PoliceStation.localEulerAngles = PoliceStationPos.localEulerAngles;
    }
    #endregion


    #region FunctionActivatedByOtherScript
    /// <summary>
    /// Enables or disables the player's movement controls
    /// </summary>
    /// <param name="status">If set to <c>true</c> character movement is enabled; otherwise, false.</param>
    public void LifterStatus(bool status)
    {
        // Kinematic while disabled, so the forklift stays still on the intro and end panels
        // instead of rolling.
        Lifter.enabled = status;                                                        //Enabling the lifter character.
        Lifter.gameObject.GetComponent<Rigidbody>().isKinematic = !status;       //enabling or disabling the gravity of lifter character.
    }

    public void Mission() {
        levelDescriptionText.text = LevelDescription(currentLevelNumber);               //Shows Description for level
        // Adds 1 because currentLevelNumber starts at 0.
        levelNameText.text = "Level : " + (currentLevelNumber + 1);                     //Shows current Level Name                        
    }

    #endregion

    #region UiButtonCallbacks
    /// <summary>
    /// Called by "Play Button" when clicked, enables the gameplay panel and disables description panel,
    /// Enables the movement of lifter.
    /// </summary>
    public void PlayGame()
    {
        gamePlayPanel.SetActive(true);           //enables the gameplay panel.
        descriptionPanel.SetActive(false);       //disables description panel.
        LifterStatus(true);                //enables the character movement.
    }

    /// <summary>
    /// called by the "Pause" Button on the the gameplay UI, activates the pause panel.
    /// </summary>
    public void Pause()
    {
        // Marks the paused state in PlayerPrefs; Start reads it to mute the music.
        PlayerPrefs.SetInt("S", 1);
        Lifter.enabled = false;                                         //disables the lifter character.
        PausePannel.SetActive(true);
        if (showAdOnce) {
            showAdOnce = false;
            // ShowPauseAd sets timeScale to 0, so time freezes only after this delay. Resume cancels
            // it if still pending and puts the scale back to 1.
            Invoke("ShowPauseAd", 0.1f);
            HideSmallBanner();
            ShowLargeBanner();
        }
    }

    /// <summary>
    /// Called by Resume Button on Pause Panel , Disables the pause panel and enables gameplay panel.
    /// </summary>
    public void Resume()
    {
        showAdOnce = true;
        CancelInvoke("ShowPauseAd");
        Time.timeScale = 1;                                             //resetting the game's timescale.
        PlayerPrefs.SetInt("S", 0);
        Lifter.enabled = true;                                          //enabling the lifter character movement.
        AudioSource.PlayClipAtPoint(Click,transform.position);          //sound effect
        PausePannel.SetActive(false);                                   //disbaling the pause panel.
        HideLargeBanner();
        ShowSmallBanner();
    }


    /// <summary>
    /// Called by "Restart" , reloads the current scene and plays the game again.
    /// </summary>
    public void Restart()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("S", 0);
        loadingPanel.SetActive(true);                                                 //loding panel is shown.
        AudioSource.PlayClipAtPoint(Click,transform.position);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);                       //current level is loaded.'
    }


    /// <summary>
    /// called by the button "Next" which loads and play the next level.
    /// </summary>
    public void Next()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("S", 0);
        Time.timeScale = 1;
        loadingPanel.SetActive(true);                               //loding panel is shown.
        // Saves the next index and reloads this same scene. Awake then reads it back, so a single
        // scene serves every level.
        PlayerPrefs.SetInt("currentLevelNumber", currentLevelNumber + 1);  //the LevelNumber is incremented and saved in playerprefs.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);   //The Level is reloaded
    }

    /// <summary>
    /// gets the homescreen for the player. Called by the "MainMenu" button.
    /// </summary>
    public void Main()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("S", 0);
    }

    /// <summary>
    /// Called By The "MainMenu" Button
    /// Navigates the player to the Main Menu
    /// Helps player to select the different cars.
    /// </summary>
    public void MainMenu()
    {
        loadingPanel.SetActive(true);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("S", 0);
        SceneManager.LoadScene("MainMenu");     //Loads MainMenu Scene,

    }
    public void Garage()
    {
        loadingPanel.SetActive(true);
        PlayerPrefs.SetInt("S", 0);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Time.timeScale = 1;

        SceneManager.LoadScene("MainMenu");


    }
    #endregion

    #region Calledby other scripts

    public void EnableGamerOverPanel() {
        gameOverPanel.SetActive(true);                                                  //activates the gameOverPanel.
        LifterStatus(false);
        if (showAdOnce) {
            showAdOnce = false;

            // An ad plays only on every second fail: counter goes 1, then 2, resets to 0 and shows
            // the ad.
            failCounter++;
            if (failCounter.Equals(2))
            {
                failCounter = 0;
                Invoke("ShowAd", 0.1f);
            }
            HideSmallBanner();
            ShowLargeBanner();
        }

    }

    public void EnableCompletePanel() {
        if (showAdOnce) {
            // Unlike the fail panel, this whole block sits under showAdOnce, so it runs only once
            // per round.
            levelCompletePanel.SetActive(true);                                             //Activates the LevelCompletePanel.
            gamePlayPanel.SetActive(false);
            // Index 9 is the last level in both tables, so Next is hidden there.
            if (currentLevelNumber.Equals(9))
            {
                nextButton.SetActive(false);                                 //deactivates the NextButton. Normallt the next button is active for all levels except the last level.
            }
            if (currentLevelNumber.Equals(4))
            {
                // Finishing index 4 also opens the first level of the other track, key LevelTP0.
                PlayerPrefs.SetInt("LevelTP0", 1);
            }
            // Unlock keys carry the next index: finishing level 2 in Environment1 stores LevelWH3
            // = 1. Other scenes use the LevelTP prefix.
            if(SceneManager.GetActiveScene().name.Equals("Environment1"))PlayerPrefs.SetInt("LevelWH" + (currentLevelNumber + 1), 1);         //unlocks the next level by storing 1 int to next level's playerprefs name.
            else PlayerPrefs.SetInt("LevelTP" + (currentLevelNumber + 1), 1);
            LifterStatus(false);
            showAdOnce = false;
            Invoke("ShowAd", 0.1f);
            HideSmallBanner();
            ShowLargeBanner();
        }

    }
    #endregion


    # region Ads and Level Data

    private void ShowAd()
    {
        Ads_Manager.Instance.Show_Unity_Admob();
    }
    private void ShowPauseAd()
    {
        Time.timeScale = 0;
        Ads_Manager.Instance.Show_Unity_Admob();
    }

    private void ShowLargeBanner()
    {
        Ads_Manager.Instance.ShowLargeAdmobBanner();
    }

    public void HideLargeBanner()
    {
        Ads_Manager.Instance.HideLargeAdmobBanner();
    }

    void ShowSmallBanner()
    {
        Ads_Manager.Instance.ShowSmallAdmobBanner();
    }

    void HideSmallBanner()
    {
        Ads_Manager.Instance.HideSmallAdmobBanner();
    }
    

    public void SwitchCamera() {
        CameraCode.instance.Count();                //to Switch the camera from first person to thirdperson
    }

    /// <summary>
    /// Holds one entry per index 0 to 10. An index past that throws IndexOutOfRangeException.
    /// </summary>
    public string LevelDescription(int levelNumber){
        if (SceneManager.GetActiveScene().name.Equals("Environment1"))
        {
            string[] levelDescription = {
                "FOLLOW THE ARROWS AND DRIVE THE LIFTER TO THE PARK POSITION IN A GIVEN TIME.",
                "FOLLOW THE ARROWS , PICK THE SACK AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                "FOLLOW THE ARROWS , PICK THE BOXES AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                 "FOLLOW THE ARROWS , PICK THE LOGS AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                 "FOLLOW THE ARROWS , PICK THE TYRES AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                 "FOLLOW THE ARROWS , PICK THE ROAD BARRIER AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                 "FOLLOW THE ARROWS , PICK THE BARRELS AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                "FOLLOW THE ARROWS , PICK THE SACK AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                "FOLLOW THE ARROWS , PICK THE BOXES AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME." ,
                 "FOLLOW THE ARROWS , PICK THE LOGS AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME.",
                 "FOLLOW THE ARROWS , PICK THE LOGS AND DRIVE THE LIFTER TO THE EXACT POSITION IN A GIVEN TIME."



            };

            // levelNumber must be in 0 to 10 here.
            return levelDescription[levelNumber];
        }
        else {
            string[] levelDescription = {
                "FOLLOW THE ARROWS, PARK THE LIFTER IN THE GIVEN POSITION IN A REQUIRED TIME.",
                "FOLLOW THE ARROWS, PARK THE ACCIEDENTAL CAR WITH THE HELP OF LIFTER TO GIVEN POSITION IN REQUIRED TIME",
                "CAR IS CRASHED WITH BARRIER,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                 "CAR IS CRASHED WITH STREET LIGHT,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                 "CAR IS CRASHED WITH TRAFFIC LIGHT,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                 "TWO CARS ARE CRASHED,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                 "CAR IS CRASHED WITH TREE NEAR HOSPITAL,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                "CAR IS CRASHED WITH AMBULANCE NEAR HOSPITAL,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                "CAR IS CRASHED AND A MAN IS INJURED,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME" ,
                 "CAR IS CRASHED WITH BLOCKES,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME",
                 "CAR IS CRASHED WITH STREET LIGHT,PARK THE CAR WITH THE HELP OF LIFTER TO A GIVEN POSITION IN A REQUIRED TIME"


            };

            return levelDescription[levelNumber];
        }
       
    }

    /// <summary>
    /// Environment1 start positions, valid for indices 0 to 9 only. It must stay the same length as
    /// lifterRotation.
    /// </summary>
    public Vector3 lifterPosition(int levelNumber)
    {
        Vector3[] positions = {
                new Vector3(-146.93f,  78.4f,   -1068.66f),
                new Vector3(-121.8f,78.4f,-1055.6f),
                new Vector3(-128.79f,78.4f,-1162.56f),
                new Vector3(-114.91f,78.4f,-1106.1f),
                new Vector3(-153.25f,78.4f,-1042.23f),
                new Vector3(-163.7f,78.4f,-1131.33f),
                new Vector3(-83.68f,79.277f,-1043.56f),
                new Vector3(-83.68f,80.397f,-1055.87f),
                new Vector3(-130.45f,78.4f,-1044.17f),
                new Vector3(-101.8f,78.4f,-1068.2f)


            };

        return positions[levelNumber];
    }

    /// <summary>
    /// Local Euler angles, in degrees, that go with each entry of lifterPosition.
    /// </summary>
    public Vector3 lifterRotation(int levelNumber)
    {
        Vector3[] rotations = {
                 new Vector3(  0,0,0),
                new Vector3(0f,180 , 0f),
                new Vector3(0,0,0),
                new Vector3(0f,-90 , 0f),
                new Vector3(0f,90 , 0f),
                new Vector3(0f,90f, 0f),
                new Vector3(0f,90 , 0f),
                new Vector3(0f, 90f, 0f),
                new Vector3(0, -90, 0f),
                new Vector3(0f,0,0f)


            };

        return rotations[levelNumber];
    }

    #endregion

}
