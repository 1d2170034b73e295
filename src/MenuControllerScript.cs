/*
 * Runs the main menu. On start it restores the saved points, units, plate text, music volume and
 * graphics flags, and turns off each camera image effect saved as off. Buttons open the settings
 * and upgrade panels and buy engine or downforce upgrades for the selected vehicle. Each purchase
 * charges the static SplashScreen.globalPoints balance, saves the balance and the new level, then
 * redraws its panel through the matching value method. levelInfoScript calls destroyCanvases just
 * before it loads a race scene.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MenuControllerScript : MonoBehaviour
{
    public GameObject[] canvasesToDestroy;
    public AudioSource music;
    public GameObject settingsCanvas;
    public GameObject camera;
    public GameObject selectedVehicle;
    public GameObject upgradeCanvas;
    public GameObject engineUpgrade;
    public GameObject downforceUpgrade;
    public Text money;
    public Text units;
    public InputField plateSettingsText;
    /// <summary>
    /// Graphics flags use 1 for on and 0 for off. Start replaces these initial values with saved
    /// ones, whose defaults leave bloom, both ambient effects and depth of field off.
    /// </summary>
    public int antialiasingOn = 1;
    public int bloomOn = 1;
    public int ambientObscuranceOn = 1;
    public int ambientOcclusionOn = 1;
    public int colorCorrectionCurvesOn = 1;
    public int edgeDetectionOn = 1;
    public int depthOfFieldOn = 1;
    public int imperialUnits = 0;
    public GameObject cheatSign;
    public GameObject joystickInfoCanvas;

    private void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        // The cheated flag is cleared as soon as it is read, so the sign shows once until the flag
        // is set to 1 again.
        if(PlayerPrefs.GetInt("cheated",0) == 1)
        {
            cheatSign.SetActive(true);
            PlayerPrefs.SetInt("cheated", 0);
        }
        // The point balance is kept in a static field on SplashScreen and loaded through
        // ZPlayerPrefs under MONEY, with 0 when nothing is saved.
        SplashScreen.globalPoints = ZPlayerPrefs.GetInt("MONEY",0,true);
        SplashScreen.showPickupAnim = PlayerPrefs.GetInt("showPickupAnim", 1);
        imperialUnits = PlayerPrefs.GetInt("imperialUnits", 0);
        // Only the Imperial label is written here; for metric the Text keeps whatever the scene
        // gives it.
        if(imperialUnits == 1)
        {
            units.text = "Imperial";
        }
        // Shows the saved plate text, or player when none is saved; it is written back only when
        // the settings canvas closes.
        plateSettingsText.text = PlayerPrefs.GetString("licensePlateText","player");
        Resources.UnloadUnusedAssets();

        music.volume = PlayerPrefs.GetFloat("musicVol", 0.5f);


        antialiasingOn = PlayerPrefs.GetInt("antialiasingOn", 1);
        bloomOn = PlayerPrefs.GetInt("bloomOn", 0);
        ambientObscuranceOn = PlayerPrefs.GetInt("ambientObscuranceOn", 0);
        ambientOcclusionOn = PlayerPrefs.GetInt("ambientOcclusionOn", 0);
        colorCorrectionCurvesOn = PlayerPrefs.GetInt("colorCorrectionCurvesOn", 1);
        edgeDetectionOn = PlayerPrefs.GetInt("edgeDetectionOn", 1);
        depthOfFieldOn = PlayerPrefs.GetInt("depthOfFieldOn", 0);
        // Effects are only switched off here, never on, so an effect whose flag is 1 stays as it
        // is set in the scene.
        if (antialiasingOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
        }
        if (bloomOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.Bloom>().enabled = false;
        }
        if (ambientObscuranceOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientObscurance>().enabled = false;
        }
        if (ambientOcclusionOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion>().enabled = false;
        }
        if (colorCorrectionCurvesOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionCurves>().enabled = false;
        }
        if (depthOfFieldOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.CinematicEffects.DepthOfField>().enabled = false;
        }
        if (edgeDetectionOn == 0)
        {
            camera.GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection>().enabled = false;
        }
    }

    /// <summary>
    /// Called from levelInfoScript.startLevel before the race scene loads.
    /// </summary>
    public void destroyCanvases()
    {
        for(int i = 0; i < canvasesToDestroy.Length; i++)
        {
            Destroy(canvasesToDestroy[i]);
        }
    }

    public void showSettingsCanvas()
    {
        settingsCanvas.SetActive(true);
        upgradeCanvas.SetActive(false);
    }

    /// <summary>
    /// Works as a two-step back button: an open joystick info panel is closed first, and only the
    /// next press saves the plate text and closes settings.
    /// </summary>
    public void hideSettingsCanvas()
    {
        if (joystickInfoCanvas.activeSelf)
        {
            joystickInfoCanvas.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetString("licensePlateText", plateSettingsText.text);
            settingsCanvas.SetActive(false);
        }
    }

    public void showHideUpgradeCanvas()
    {
        if (upgradeCanvas.activeSelf == false)
        {
            upgradeCanvas.SetActive(true);
        }
        else
        {
            upgradeCanvas.SetActive(false);
        }

    }

    public void buyEngineUpgrade()
    {
        // The price is level*500+500, so buying from level 0 costs 500, from 1 costs 1000 and from
        // 2 costs 1500. No upgrade is sold past level 3, and nothing changes unless both checks
        // pass.
        if ((selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel < 3) && (SplashScreen.globalPoints >= (selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel * 500 + 500)))
        {
            // The cost is taken from the level before the increment below, so the charge matches
            // the price that was checked and shown.
            SplashScreen.globalPoints = SplashScreen.globalPoints - (selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel * 500 + 500);
            money.text = "Points: " + SplashScreen.globalPoints;
            ZPlayerPrefs.SetInt("MONEY", SplashScreen.globalPoints);
            selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel++;
            selectedVehicle.GetComponent<carUpgradeScript>().getUpgradesAgain();
            // The level is saved per vehicle under its vehichleName followed by
            // engineUpgradeLevel. The panel is then redrawn to show the new level and the next
            // price.
            PlayerPrefs.SetInt(selectedVehicle.GetComponent<carUpgradeScript>().vehichleName + "engineUpgradeLevel", selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel);
            engineUpgradeValue();
        }
    }

    public void buyDownforceUpgrade()
    {
        if ((selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel < 3) && (SplashScreen.globalPoints >= (selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel * 500 + 500)))
        {
            SplashScreen.globalPoints = SplashScreen.globalPoints - (selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel * 500 + 500);
            money.text = "Points: " + SplashScreen.globalPoints;
            ZPlayerPrefs.SetInt("MONEY", SplashScreen.globalPoints);
            selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel++;
            selectedVehicle.GetComponent<carUpgradeScript>().getUpgradesAgain();
            PlayerPrefs.SetInt(selectedVehicle.GetComponent<carUpgradeScript>().vehichleName + "downforceUpgradeLevel", selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel);
            downforceUpgradeValue();
        }
    }

    /// <summary>
    /// Child 2 is sized to the upgraded power and child 3 to the current power, both 33.84 high.
    /// Under child 0 the panel shows the level out of 3 and the next price, so level 1 shows 1/3
    /// and 1000p.
    /// </summary>
    public void engineUpgradeValue()
    {
        engineUpgrade.transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(selectedVehicle.GetComponent<carUpgradeScript>().upgradedEnginePower, 33.84f);
        engineUpgrade.transform.GetChild(3).GetComponent<RectTransform>().sizeDelta = new Vector2((selectedVehicle.GetComponent<carUpgradeScript>().enginePower), 33.84f);
        engineUpgrade.transform.GetChild(0).GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel + "/3";
        engineUpgrade.transform.GetChild(0).GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = (selectedVehicle.GetComponent<carUpgradeScript>().engineUpgradeLevel * 500 + 500) + "p";
    }

    public void downforceUpgradeValue()
    {
        // Downforce bars are scaled on x instead of resized, by power times 1.2; a power of 0.5
        // gives a scale of 0.6.
        downforceUpgrade.transform.GetChild(2).GetComponent<RectTransform>().localScale = new Vector2(selectedVehicle.GetComponent<carUpgradeScript>().upgradedDownforcePower * 1.2f, 1f);
        downforceUpgrade.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector2((selectedVehicle.GetComponent<carUpgradeScript>().downforcePower) * 1.2f, 1);
        downforceUpgrade.transform.GetChild(0).GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel + "/3";
        downforceUpgrade.transform.GetChild(0).GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = (selectedVehicle.GetComponent<carUpgradeScript>().downforceUpgradeLevel * 500 + 500) + "p";
    }

    /// <summary>
    /// Toggles between metric (0) and imperial (1), saving the choice and updating the label each
    /// time.
    /// </summary>
    public void changeUnits()
    {
        if(imperialUnits == 0)
        {
            PlayerPrefs.SetInt("imperialUnits", 1);
            units.text = "Imperial";
            imperialUnits = 1;
        }
        else
        {
            PlayerPrefs.SetInt("imperialUnits", 0);
            units.text = "Metric";
            imperialUnits = 0;
        }
    }
}
