/*
 * Chooses one of two water objects from the quality level. Start reads the saved level, applies it
 * and shows the high-quality water only at level 2. menuChangeQuality repeats the same swap using
 * SplashScreen.levelsQualitySettings as it currently stands.
 */
using UnityEngine;

public class LODWater : MonoBehaviour {

	public GameObject highQualityWater, lowQualityWater;

	void Start () {

		SplashScreen.levelsQualitySettings = PlayerPrefs.GetInt("levelsQualitySettings", 0);
		QualitySettings.SetQualityLevel(SplashScreen.levelsQualitySettings, true);

		if (SplashScreen.levelsQualitySettings == 2) {

			highQualityWater.gameObject.SetActive(true);
			lowQualityWater.gameObject.SetActive(false);
		} else {
			highQualityWater.gameObject.SetActive(false);
			lowQualityWater.gameObject.SetActive(true);
		}
	}

	public void menuChangeQuality() {
		if (SplashScreen.levelsQualitySettings == 2) {

			highQualityWater.gameObject.SetActive(true);
			lowQualityWater.gameObject.SetActive(false);
		} else {
			highQualityWater.gameObject.SetActive(false);
			lowQualityWater.gameObject.SetActive(true);
		}
	}


}
