/*
 * Turns on-screen button presses into drive input and runs the pause menu. The handlers write -1,
 * 0 or 1 into two static fields that TestControl reads each physics step, and Update copies the
 * vertical one into the cross-platform Vertical axis. The menu handlers pause, resume, quit or
 * restart through the level controller's LevelControllerScript.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class MobileControl : MonoBehaviour
{
    /// <summary>
    /// Static, so TestControl reads it without a reference, and the value outlives a scene load.
    /// </summary>
    public static int verticalMovement = 0;
    public static int horizontalMovement = 0;
    bool gamePaused = false;

    public Button steerRight;
    public Button steerLeft;
    public Button gasPedal;
    public Button brakePedal;
    public Button menuButton;

    public Button brakeTilt;
    public Button gasTilt;

    public Image playerStats;
    public Image menuComponent;

    public GameObject levelController;

    // Start is called before the first frame update
    void Start()
    {
        menuComponent.gameObject.SetActive(false);
        // A pedal or steer button held when the last race ended never sent its release.
        verticalMovement = 0;
        horizontalMovement = 0;
        // The inspector reference is optional; otherwise the object named LEVEL_CONTROLLER is
        // looked up once here, and the menu methods then use it.
        if(levelController == null)
            levelController = GameObject.Find("LEVEL_CONTROLLER");
    }
    
    void Update()
    {
        // Only the vertical value goes into the cross-platform axis; TestControl reads horizontal
        // straight from the static field.
        CrossPlatformInputManager.SetAxis("Vertical", verticalMovement);
    }

    public void forwardPressed(BaseEventData eventData)
    {
        verticalMovement = 1;
    }
    public void forwardReleased(BaseEventData eventData)
    {
        // Any release writes 0. If forward and backward are both held, letting go of either one
        // stops the input.
        verticalMovement = 0;
    }

    public void backwardPressed(BaseEventData eventData)
    {
        verticalMovement = -1;
    }
    public void backwardReleased(BaseEventData eventData)
    {
        verticalMovement = 0;
    }
    public void leftPressed(BaseEventData eventData)
    {
        horizontalMovement = -1;
    }

    public void leftReleased(BaseEventData eventData)
    {
        horizontalMovement = 0;
    }

    public void rightPressed(BaseEventData eventData)
    {
        horizontalMovement = 1;
    }

    public void rightReleased(BaseEventData eventData)
    {
        horizontalMovement = 0;
    }
  
    public void menuButtonPressed()
    { 
        //Checking if the level is ended before enabling the menu screen
        if(!levelController.GetComponent<LevelControllerScript>().isLevelFinished)
        {
            // The pause menu's active state picks the direction: hidden means pause, shown means
            // resume.
            if(!levelController.GetComponent<LevelControllerScript>().pauseMenu.activeSelf)
            {
                // A time scale of 0 stops FixedUpdate, so TestControl applies no torque while
                // paused.
                Time.timeScale = 0;
                // The controls hide below, so a held pedal or steer button sends no release.
                verticalMovement = 0;
                horizontalMovement = 0;
                AudioListener.pause = true;
                levelController.GetComponent<LevelControllerScript>().pauseMenu.SetActive(true);
                levelController.GetComponent<LevelControllerScript>().mobileInputControlls.SetActive(false);             
                musicPlay.bannerView.Show();
            }
            else
            {
                Time.timeScale = 1f;
                AudioListener.pause = false;
                levelController.GetComponent<LevelControllerScript>().pauseMenu.SetActive(false);
                levelController.GetComponent<LevelControllerScript>().mobileInputControlls.SetActive(true); 
                musicPlay.bannerView.Hide();

            }

        }
    }

    public void menuButtonQuit()
    {
        // LoadScene finishes on a later frame, so the lines below still run and restore the global
        // time scale and audio for the menu scene.
        SceneManager.LoadScene("Menu1");
        AudioListener.pause = false;
        Time.timeScale = 1f;
        // Any exception from the banner call is discarded.
        try
        {
            musicPlay.bannerView.Show();
        }
        catch{}
    }

    public void menuButtonRestart()
    {
        // Reloads the current scene by its build index.
        SceneManager.LoadScene(Application.loadedLevel);
        AudioListener.pause = false;
        Time.timeScale = 1f;
        try
        {
            musicPlay.bannerView.Hide();
        }
        catch{}

    }

}
