/*
 * Ends the race when the player enters the finish trigger after the last lap. It freezes player
 * input, switches to the finish camera and awards points by place from
 * LevelControllerScript.currentPos. It then stops the levelTimer, shows an interstitial and
 * reveals the finish buttons after a delay. All state it reads lives on levelController, so that
 * reference must be set.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class levelFinished : MonoBehaviour
{
    public AudioSource airHorn;
    public GameObject mainCam;
    public GameObject goldCup;
    public GameObject silverCup;
    public GameObject bronzeCup;
    public TextMeshProUGUI pointsEarnedText;
    public Button menuButton;
    public Button resumeButton;
    /// <summary>
    /// Base rewards for places one to six; additionalPoints is added to whichever one applies.
    /// </summary>
    public int firstPlace;
    public int secondPlace;
    public int thirdPlace;
    public int fourthPlace;
    public int fifthPlace;
    public int sixthPlace;
    public GameObject levelController;
    public GameObject levelFinishButtons;
    public int additionalPoints;

    void Start()
    {
        pointsEarnedText.gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other) //if the player crosses the finish line levelHasFinished
    {
        if (other.CompareTag("Player"))
        {
            // Laps.currentLap is static, while allLaps comes from the controller's Laps instance.
            // The finish counts only once currentLap exceeds allLaps, for example 4 when allLaps
            // is 3.
            if (Laps.currentLap > levelController.GetComponent<Laps>().allLaps)
            {
                levelHasFinished();
            }
        }
    }

    public void levelHasFinished() //if the player crosses the finish line levelHasFinished
    {
        pointsEarnedText.gameObject.SetActive(true);

        levelController.GetComponent<LevelControllerScript>().isLevelFinished = true;

        menuButton.gameObject.SetActive(false);
        resumeButton.gameObject.SetActive(false);
        // Disabling the car's first child also turns off the driving camera nested under it, so
        // mainCam takes over and gets its AudioListener enabled.
        levelController.GetComponent<LevelControllerScript>().selectedCar.GetComponent<EVP.VehicleStandardInput>().enabled = false;
        levelController.GetComponent<LevelControllerScript>().selectedCar.transform.GetChild(0).gameObject.SetActive(false);
        mainCam.GetComponent<Animator>().SetBool("levelFinished", true);
        mainCam.SetActive(true);
        mainCam.GetComponent<AudioListener>().enabled = true;
        // Reads the stored balance; the matching place branch below adds its reward and writes the
        // total back.
        int points = ZPlayerPrefs.GetInt("MONEY", 0, true);
        

        // At most one branch matches. Cups appear only for places one to three, and a position
        // outside 1 to 6 earns nothing and leaves MONEY unchanged. Example: firstPlace 100,
        // additionalPoints 20 and a stored 500 show "Points: +120" and save 620.
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 1)
        {
            pointsEarnedText.text = "Points: +" + (firstPlace + additionalPoints);
            points = points + firstPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
            goldCup.SetActive(true);
            mainCam.GetComponent<Animator>().SetBool("levelFinished", true);
        }
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 2)
        {
            pointsEarnedText.text = "Points: +" + (secondPlace + additionalPoints);
            points = points + secondPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
            silverCup.SetActive(true);
            mainCam.GetComponent<Animator>().SetBool("levelFinished", true);
        }
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 3)
        {
            pointsEarnedText.text = "Points: +" + (thirdPlace + additionalPoints);
            points = points + thirdPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
            bronzeCup.SetActive(true);
            mainCam.GetComponent<Animator>().SetBool("levelFinished", true);
        }
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 4)
        {
            pointsEarnedText.text = "Points: +" + (fourthPlace + additionalPoints);
            points = points + fourthPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
        }
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 5)
        {
            pointsEarnedText.text = "Points: +" + (fifthPlace + additionalPoints);
            points = points + fifthPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
        }
        if (levelController.GetComponent<LevelControllerScript>().currentPos == 6)
        {
            pointsEarnedText.text = "Points: +" + (sixthPlace + additionalPoints);
            points = points + sixthPlace + additionalPoints;
            ZPlayerPrefs.SetInt("MONEY", points);
        }

        pointsEarnedText.GetComponent<Animator>().enabled = true;
        airHorn.Play();
        StartCoroutine(showFinishButtons());
        // Setting counting to 0 halts the levelTimer's FixedUpdate, so the shown time stays fixed.
        levelController.GetComponent<levelTimer>().counting = 0;

        // showInterstitial shows the ad at most once per controller, so repeat calls do nothing.
        levelController.GetComponent<LevelControllerScript>().showInterstitial();
        levelController.GetComponent<LevelControllerScript>().mobileInputControlls.SetActive(false);

    }

    IEnumerator showFinishButtons()
    {
        // Waits 4 seconds of scaled time, so a timeScale of 0 delays the buttons.
        yield return new WaitForSeconds(4);
        levelController.GetComponent<LevelControllerScript>().showLeaderboardsButton.SetActive(true);
        // Hides the whole speedometer by disabling the needle's parent.
        levelController.GetComponent<LevelControllerScript>().speedNeedle.transform.parent.gameObject.SetActive(false);
        levelFinishButtons.SetActive(true);
    }

    public void reportScore()
    {
        // Logs the run time in seconds; 1 minute 15.5 seconds prints 75.5.
        print("Time: " + (levelController.GetComponent<levelTimer>().minutes * 60 + levelController.GetComponent<levelTimer>().seconds));
    }
}
