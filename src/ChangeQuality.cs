/*
 * Switches the game between two quality levels, 0 shown as LOW and 2 as HIGH, and saves the choice
 * in PlayerPrefs. The choice is kept in the shared SplashScreen value. After each change the water
 * object is told to refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeQuality : MonoBehaviour
{
    public Text qualityText;
    public GameObject waterQuality;

    // Use this for initialization
    void Start()
    {
        // Loads the saved level, defaulting to 0, and applies it at once so the label and the
        // settings agree on entry.
        SplashScreen.levelsQualitySettings = PlayerPrefs.GetInt("levelsQualitySettings", 0);
        QualitySettings.SetQualityLevel(SplashScreen.levelsQualitySettings, true);

        // Any saved value other than 2 is labelled LOW.
        if (SplashScreen.levelsQualitySettings == 2)
        {
            qualityText.text = "HIGH";
            
        }
        else
            {
            qualityText.text = "LOW";
        }
            }

    public void cheangeLevelQuality()

    {
        // This toggles only between 0 and 2; any other stored value leaves the settings and the
        // label unchanged, though the water is still refreshed.
        if (SplashScreen.levelsQualitySettings == 0)
        {
            SplashScreen.levelsQualitySettings= 2;
            QualitySettings.SetQualityLevel(SplashScreen.levelsQualitySettings, true);
            PlayerPrefs.SetInt("levelsQualitySettings", SplashScreen.levelsQualitySettings);
            qualityText.text = "HIGH";
            
        }
        else
        if (SplashScreen.levelsQualitySettings == 2)
        {
            SplashScreen.levelsQualitySettings = 0;
            print(SplashScreen.levelsQualitySettings);
            QualitySettings.SetQualityLevel(SplashScreen.levelsQualitySettings, true);
            PlayerPrefs.SetInt("levelsQualitySettings", SplashScreen.levelsQualitySettings);
            qualityText.text = "LOW";
        }

        // Runs after the new level is applied, so the water sees the updated settings.
        waterQuality.GetComponent<LODWater>().menuChangeQuality();


    }

}
