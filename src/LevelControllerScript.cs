using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class LevelControllerScript : MonoBehaviour
{
    public GameObject[] cars;
    public Transform[] AllAICars;
    public Transform[] AICars;
    public Text posText;
    public int currentPos;
    public GameObject carSpawnPos;
    public GameObject selectedCar;
    public GameObject mobileControls;
    public GameObject pcControlls;
    public GameObject pauseMenu;
    public TextMeshProUGUI countDownText;
    public GameObject[] actionCameras;
    public bool isLevelFinished = false;
    public GameObject speedNeedle;
    public GameObject levelFinishline;
    public AudioSource music;
    public AudioSource caching;
    public AudioSource airWrench;
    public GameObject[] allPickups;
    public GameObject leaderboard;
    public GameObject showLeaderboardsButton;

    public GameObject[] units;

    public static InterstitialAd interstitialAd;
    bool interstitialShown = false;

    public GameObject mobileInputControlls;

    public int minNumOfCars = 2;

    void Awake()
    {
        if (PlayerPrefs.GetInt("imperialUnits", 0) == 1)
        {
            units[0].SetActive(false);
            units[1].SetActive(true);
        }

        var scale = PlayerPrefs.GetFloat("WheelSize", 1);
        wheel.sizeDelta = new Vector2(151 * scale, 151 * scale);


        GameObject car = Instantiate(cars[SplashScreen.vehicleSelected]);
        PlayerPrefs.SetInt("selectedVehicle", SplashScreen.vehicleSelected);
        car.transform.position = carSpawnPos.transform.position;
        car.transform.rotation = carSpawnPos.transform.rotation;

        selectedCar = car;
        car.GetComponent<PlayerCarStuff>().levelController = gameObject;

        music.volume = PlayerPrefs.GetFloat("musicVol", 0.5f);
        caching.volume = PlayerPrefs.GetFloat("otherVol", 0.5f);
        airWrench.volume = caching.volume;
        countDownText.gameObject.GetComponent<AudioSource>().volume = caching.volume;

        if (SplashScreen.vehicleSelected + 1 > minNumOfCars)
        {
            if (SplashScreen.vehicleSelected < AllAICars.Length)
            {
                AICars = new Transform[SplashScreen.vehicleSelected + 1];
                for (int i = 0; i < SplashScreen.vehicleSelected + 1; i++)
                {
                    AICars[i] = AllAICars[i];
                }

                for (int x = 0; x < GetComponent<Laps>().checkPointArray.Length; x++)
                {
                    GetComponent<Laps>().checkPointArray[x].gameObject.GetComponent<CheckpointScript>().AICars = new Transform[SplashScreen.vehicleSelected + 1];
                    for (int i = 0; i < SplashScreen.vehicleSelected + 1; i++)
                    {
                        GetComponent<Laps>().checkPointArray[x].gameObject.GetComponent<CheckpointScript>().AICars[i] = AllAICars[i];
                    }
                }
            }
            else
            {
                AICars = new Transform[AllAICars.Length];
                for (int i = 0; i < AllAICars.Length; i++)
                {
                    AICars[i] = AllAICars[i];
                }

                for (int x = 0; x < GetComponent<Laps>().checkPointArray.Length; x++)
                {
                    GetComponent<Laps>().checkPointArray[x].gameObject.GetComponent<CheckpointScript>().AICars = new Transform[AllAICars.Length];
                    for (int i = 0; i < AllAICars.Length; i++)
                    {
                        GetComponent<Laps>().checkPointArray[x].gameObject.GetComponent<CheckpointScript>().AICars[i] = AllAICars[i];
                    }
                }
            }
        }

        for (int i = 0; i < AICars.Length; i++)
        {
            AICars[i].GetComponent<rivalCarVariables>().enabled = false;
            AICars[i].gameObject.SetActive(true);
        }

        levelFinishline = GameObject.Find("FinishLine");

        changeCameraSettings();
        loadInterstitial();
    }

    void Start()
    {
        SplashScreen.showPickupAnim = PlayerPrefs.GetInt("showPickupAnim", 1);
        AudioListener.pause = false;

        Resources.UnloadUnusedAssets();

        for (int i = 0; i < AICars.Length; i++)
        {
            AICars[i].GetComponent<CarAudio>().playerCar = selectedCar;

            AICars[i].GetComponent<CarController>().m_WheelColliders[0].brakeTorque = 40;
            AICars[i].GetComponent<CarController>().m_WheelColliders[1].brakeTorque = 40;

            selectedCar.GetComponent<EVP.VehicleController>().wheels[0].wheelCollider.brakeTorque = 40;
            selectedCar.GetComponent<EVP.VehicleController>().wheels[1].wheelCollider.brakeTorque = 40;
        }

        for (int i = 0; i < actionCameras.Length; i++)
        {
            actionCameras[i].GetComponent<actionCamScript>().mainCam = selectedCar.transform.GetChild(0).GetChild(0).GetComponent<Camera>();
        }

        mobileControls.SetActive(true);
        pcControlls.SetActive(false);

        selectedCar.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
    }

    void Update()
    {
        speedNeedle.transform.eulerAngles = new Vector3(0, 0, -selectedCar.GetComponent<Rigidbody>().velocity.magnitude * 3.6f);
    }

    void LateUpdate() //this lateupdate is here for the position indicator
    {
        currentPos = 1;
        for (int i = 0; i < AICars.Length; i++)
        {
            float ai_distanceToCheckpoint = Vector3.Distance(AICars[i].position, AICars[i].GetComponent<LapsAI>().checkpointA[AICars[i].GetComponent<LapsAI>().currentCheckpoint].position);
            float player_distanceToCheckpoint = Vector3.Distance(selectedCar.transform.position, Laps.checkpointA[Laps.currentCheckpoint].position);

            var ai_CP = AICars[i].GetComponent<LapsAI>().aiCp;
            var p_CP = Laps.playerCp;

            var ai_CL = AICars[i].GetComponent<LapsAI>().currentLap;
            var p_CL = Laps.currentLap;

            if (ai_CL > p_CL)
            {
                AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer = true;
            }
            else if (ai_CL == p_CL)
            {
                if (ai_CP > p_CP)
                {
                    AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer = true;
                }
                else if (ai_distanceToCheckpoint < player_distanceToCheckpoint && ai_CP == p_CP)
                {
                    AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer = true;
                }
                else
                {
                    AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer = false;
                }
            }
            else
            {
                AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer = false;
            }


            if (AICars[i].GetComponent<rivalCarVariables>().ahaedOfPlayer)
            {
                currentPos++;
            }
        }
        posText.text = "Pos: " + currentPos + "/" + (AICars.Length + 1);
    }

    public void startCountdown()
    {
        StartCoroutine(countDown());
        countDownText.gameObject.SetActive(true);
    }

    public int counter = 3; //counter for the countdown at the start of the level.
    int countDownSeconds = 3;

    public int antialiasingOn = 1;
    public int bloomOn = 1;
    public int ambientObscuranceOn = 1;
    public int ambientOcclusionOn = 1;
    public int colorCorrectionCurvesOn = 1;
    public int edgeDetectionOn = 1;
    public int depthOfFieldOn = 1;
    public int motionBlurOn = 1;

    IEnumerator countDown()
    {
        selectedCar.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);

        yield return new WaitForSeconds(1f);

        if (counter > 1)
        {
            counter--;
            countDownText.text = counter.ToString();
            StartCoroutine(countDown());
        }
        else if (counter == 1)
        {
            counter--;            
            countDownText.text = "GO";
            StartCoroutine(countDown());
        }
        else
        {
            print("Start");
            countDownText.gameObject.SetActive(false);
            for (int i = 0; i < AICars.Length; i++)
            {
                AICars[i].GetComponent<rivalCarVariables>().enabled = true;
                AICars[i].GetComponent<CarAIControl>().enabled = true;
                AICars[i].GetComponent<rivalCarVariables>().enabled = true;
                AICars[i].GetComponent<CarController>().m_WheelColliders[0].brakeTorque = 0;
                AICars[i].GetComponent<CarController>().m_WheelColliders[1].brakeTorque = 0;
                selectedCar.GetComponent<EVP.VehicleStandardInput>().enabled = true;
            }
            selectedCar.GetComponent<EVP.VehicleController>().wheels[0].wheelCollider.brakeTorque = 0;
            selectedCar.GetComponent<EVP.VehicleController>().wheels[1].wheelCollider.brakeTorque = 0;
        }
    }

    public void resumeGame()
    {
        Time.timeScale = 1;
        AudioListener.pause = false; //resumes all audios
        pauseMenu.SetActive(false);
        musicPlay.bannerView.Hide();

        mobileInputControlls.SetActive(true);
    }

    public void enableAllPickups()
    {
        for (int i = 0; i < allPickups.Length; i++)
        {
            allPickups[i].SetActive(true);
        }
    }

    public void changeCameraSettings()
    {
        antialiasingOn = PlayerPrefs.GetInt("antialiasingOn", 1);
        bloomOn = PlayerPrefs.GetInt("bloomOn", 1);
        ambientObscuranceOn = PlayerPrefs.GetInt("ambientObscuranceOn", 0);
        ambientOcclusionOn = PlayerPrefs.GetInt("ambientOcclusionOn", 0);
        colorCorrectionCurvesOn = PlayerPrefs.GetInt("colorCorrectionCurvesOn", 0);
        edgeDetectionOn = PlayerPrefs.GetInt("edgeDetectionOn", 0);
        depthOfFieldOn = PlayerPrefs.GetInt("depthOfFieldOn", 0);
        motionBlurOn = PlayerPrefs.GetInt("motionBlurOn", 0);

        if (antialiasingOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
        }

        if (bloomOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.Bloom>().enabled = false;
        }

        if (edgeDetectionOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection>().enabled = false;
        }
        
        if (ambientObscuranceOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientObscurance>().enabled = false;
        }
        
        if (ambientOcclusionOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion>().enabled = false;
        }
        
        if (colorCorrectionCurvesOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionCurves>().enabled = false;
        }
        
        if (depthOfFieldOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.CinematicEffects.DepthOfField>().enabled = false;
        }
        
        if (motionBlurOn == 0)
        {
            selectedCar.transform.GetChild(0).GetChild(0).GetComponent<UnityStandardAssets.CinematicEffects.MotionBlur>().enabled = false;
        }


        
        //starter cam
        for (int i = 0; i < actionCameras.Length; i++)
        {
            if (antialiasingOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
            }

            if (bloomOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.Bloom>().enabled = false;
            }

            if (edgeDetectionOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection>().enabled = false;
            }


            if (ambientObscuranceOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientObscurance>().enabled = false;
            }

            if (ambientOcclusionOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion>().enabled = false;
            }

            if (colorCorrectionCurvesOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionCurves>().enabled = false;
            }

            if (depthOfFieldOn == 0)
            {
                actionCameras[i].transform.GetChild(0).GetComponent<UnityStandardAssets.CinematicEffects.DepthOfField>().enabled = false;
            }
        }
    }

    public void showHideLeaderboards()
    {
#if UNITY_ANDROID
        GooglePlayGames.PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) => {
            Social.ShowLeaderboardUI();
        });
#endif
    } //show leaderboard score

    public void loadInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        if (PlayerPrefs.GetInt("gdpr", 0) == 0)
        {
            interstitialAd = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")
                .AddTestDevice("YOUR_TEST_DEVICE_ID")
                .Build();
            interstitialAd.LoadAd(request);
        }

        else
        {
            interstitialAd = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")
                .AddExtra("npa", "1").AddTestDevice("YOUR_TEST_DEVICE_ID")
                .Build();
            interstitialAd.LoadAd(request);
        }

    }
    public void showInterstitial()
    {
        if (!interstitialShown)
        {
            interstitialAd.Show();
            interstitialShown = true;
        }

    }

    public RectTransform wheel;
}
