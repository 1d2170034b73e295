/*
 * Drives the settings menu. Start reads each saved preference from PlayerPrefs into an int or bool
 * field and pushes it onto sliders, toggles and labels. Each public method flips or reads one
 * value and saves it under the same key; most video effect methods also switch the matching
 * component on mainCam. The toggle methods flip their own field and never read the control, so
 * each field must match its control's state. Four panel methods act as tabs, keeping one settings
 * panel visible and scrolled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.CinematicEffects;

public class settingsScript : MonoBehaviour
{

	public Camera mainCam;
	public Text qualityText;

	/// <summary>
	/// This is the class's own copy of the quality level, 0 to 2. setQuality changes this field,
	/// not SplashScreen.levelsQualitySettings.
	/// </summary>
	public int levelsQualitySettings;

	public Slider sensitivitySlider, musicVolSlider, otherSoundsVolSlider, engineVolSliver, wheelSize;

	public bool followWhenFallen, invertY, invertX, seeGround, rotateTowardsPlayer;

	public Toggle camFollowPlayerWhenFallen, invertYtoggle, invertXtoggle, seeGroundToggle, rotateTowardsPlayerToggle, holdShiftToRunToggle,
	showPickupAnimToggle, useControllerToggle;

	public GameObject[] ground;

	public ScrollRect scrolRect;

	public GameObject generalSettingsMenu, soundSettingsMenu, keysSettingsMenu, videoSettingsMenu, holdKeyToRunOption;

	public Button showGenSettingsButton, showSoundSettingsButton, showKeysSettingsButton, showVideoSettingsButton;

	//video settings
	public int screenResNum;
	/// <summary>
	/// Parallel to screenHeights: entry i of each array gives the width and height for dropdown
	/// option i, so both arrays need at least as many entries as the dropdown has options.
	/// </summary>
	public int[] screenWidths;
	public int[] screenHeights;

	public Dropdown screenResDropdown;

	public Texture2D cursorTexture;

	public Text antialiasingText, bloomText, ambientObscuranceText, ambientOcclusionText, colorCorrectionCurvesText, edgeDetectionText, depthOfFieldText, motionBlurText, controllerTypeText;
	/// <summary>
	/// Each effect flag is 1 for on and 0 for off. Start replaces these initializers with the saved
	/// values.
	/// </summary>
	public int antialiasingOn = 1, bloomOn = 1, ambientObscuranceOn = 1, ambientOcclusionOn = 1, colorCorrectionCurvesOn = 1, edgeDetectionOn = 1, depthOfFieldOn = 1, motionBlurOn = 1,
	holdShiftToRun, useController, controllerType;


	public GameObject menuController, joystickInfoCanvas;


	void Start() {



		// Refreshes the shared static from PlayerPrefs before the pickup toggle is set from it
		// further down.
		SplashScreen.showPickupAnim = PlayerPrefs.GetInt("showPickupAnim", 1);

		levelsQualitySettings = PlayerPrefs.GetInt("levelsQualitySettings", 0);
		// The keys tab button and the hold-to-run option start hidden, and nothing in this class
		// shows them again.
		showKeysSettingsButton.gameObject.SetActive(false);
		holdKeyToRunOption.gameObject.SetActive(false);

		// Restores the dropdown selection from the index that changeScreenResolution saved.
		screenResDropdown.value = PlayerPrefs.GetInt("selectedRes", 0);
		screenResNum = screenResDropdown.value;

		//video settings
		antialiasingOn = PlayerPrefs.GetInt("antialiasingOn", 1);
		bloomOn = PlayerPrefs.GetInt("bloomOn", 1);
		ambientObscuranceOn = PlayerPrefs.GetInt("ambientObscuranceOn", 0);
		ambientOcclusionOn = PlayerPrefs.GetInt("ambientOcclusionOn", 0);
		colorCorrectionCurvesOn = PlayerPrefs.GetInt("colorCorrectionCurvesOn", 1);
		edgeDetectionOn = PlayerPrefs.GetInt("edgeDetectionOn", 1);
		depthOfFieldOn = PlayerPrefs.GetInt("depthOfFieldOn", 0);
		motionBlurOn = PlayerPrefs.GetInt("motionBlurOn", 0);

		// Only the Off case is written, so a saved 1 leaves each label with its scene text. The
		// defaults above make antialiasing, bloom, colour correction and edge detection on and the
		// other four off. Start only sets flags and labels; the camera components keep their scene
		// state until a set method runs.
		if (antialiasingOn == 0) {
			antialiasingText.text = "Off";
		}
		if (bloomOn == 0) {
			bloomText.text = "Off";
		}
		if (ambientObscuranceOn == 0) {
			ambientObscuranceText.text = "Off";
		}
		if (ambientOcclusionOn == 0) {
			ambientOcclusionText.text = "Off";
		}
		if (colorCorrectionCurvesOn == 0) {
			colorCorrectionCurvesText.text = "Off";
		}
		if (edgeDetectionOn == 0) {
			edgeDetectionText.text = "Off";
		}
		if (depthOfFieldOn == 0) {
			depthOfFieldText.text = "Off";
		}
		if (motionBlurOn == 0) {
			motionBlurText.text = "Off";
		}

		holdShiftToRun = PlayerPrefs.GetInt("holdShiftToRun", 0);
		// As with the effect labels, only the 0 case touches the toggle; a saved 1 keeps the
		// toggle's scene state.
		if (holdShiftToRun == 0) {
			holdShiftToRunToggle.isOn = false;
		}

		useController = PlayerPrefs.GetInt("useController", 0);
		if (useController == 0) {
			// Off also greys out the controller type button, which is the parent of its label,
			// matching enableController.
			useControllerToggle.isOn = false;
			controllerTypeText.transform.parent.GetComponent<Button>().interactable = false;
		}

		controllerType = PlayerPrefs.GetInt("controllerType", 0);
		// Only 1 writes the label. For 0 the text stays as placed in the scene, while
		// changeControllerType writes Wheel.
		if (controllerType == 1) {
			//joystick
			controllerTypeText.text = "Joystick";
		}

		//deliceneleri ayarla
		sensitivitySlider.value = PlayerPrefs.GetFloat("sensitivitySettings", 10);
		// Music defaults to half volume, and other sounds, engine and wheel size default to 1;
		// sensitivity above defaults to 10.
		musicVolSlider.value = PlayerPrefs.GetFloat("musicVol", 0.5f);
		otherSoundsVolSlider.value = PlayerPrefs.GetFloat("otherVol", 1);
		engineVolSliver.value = PlayerPrefs.GetFloat("engineVolSliver", 1);
		wheelSize.value = PlayerPrefs.GetFloat("WheelSize", 1);


		if (SplashScreen.showPickupAnim == 1) {
			showPickupAnimToggle.isOn = true;
		} else {
			showPickupAnimToggle.isOn = false;
		}

		if (PlayerPrefs.GetInt("rotateTowardsPlayer", 0) == 1) {
			rotateTowardsPlayer = true;
			rotateTowardsPlayerToggle.isOn = true;
		} else {
			rotateTowardsPlayer = false;
			rotateTowardsPlayerToggle.isOn = false;
		}

		// There is no else branch: a saved 0 leaves followWhenFallen false and the toggle as the
		// scene has it.
		if (PlayerPrefs.GetInt("followPlayerOnFall", 0) == 1) {
			followWhenFallen = true;
			camFollowPlayerWhenFallen.isOn = true;
		}

		// ground[0] is shown when terrain viewing is on and ground[1] otherwise, so the array
		// needs two entries. On a saved 0 both objects keep their scene state.
		if (PlayerPrefs.GetInt("seeTerrain", 0) == 1) {
			ground[0].SetActive(true);
			ground[1].SetActive(false);
			seeGroundToggle.isOn = true;
			seeGround = true;
		} else {
			seeGroundToggle.isOn = false;
		}

		if (PlayerPrefs.GetInt("invertY", 0) == 1) {
			invertY = true;
			invertYtoggle.isOn = true;
		} else {
			invertY = false;
			invertYtoggle.isOn = false;
		}

		if (PlayerPrefs.GetInt("invertX", 0) == 1) {
			invertX = true;
			invertXtoggle.isOn = true;
		} else {
			invertX = false;
			invertXtoggle.isOn = false;
		}






		// Values outside 0 to 2 leave the label unchanged but are still passed to SetQualityLevel
		// below.
		if (levelsQualitySettings == 0) {
			qualityText.text = "LOW";
		} else if (levelsQualitySettings == 1) {
			qualityText.text = "MEDIUM";
		} else if (levelsQualitySettings == 2) {
			qualityText.text = "HIGH";
		}

		// The second argument tells Unity to apply expensive changes, such as antialiasing, right
		// away.
		QualitySettings.SetQualityLevel(levelsQualitySettings, true);


	}

	public void setQuality() {
		// Cycles LOW 0 to MEDIUM 1 to HIGH 2 and back to 0. For example, a press at 2 sets 0,
		// saves it, shows LOW and turns fog off. Medium only disables edge detection, so crease
		// shading and antialiasing keep their earlier state. A level outside 0 to 2 matches no
		// branch, and the press does nothing. These component changes don't update the per-effect
		// flags or labels.
		if (levelsQualitySettings == 0) {
			//medium

			levelsQualitySettings = 1;
			print(levelsQualitySettings);
			QualitySettings.SetQualityLevel(levelsQualitySettings, true);
			PlayerPrefs.SetInt("levelsQualitySettings", levelsQualitySettings);
			qualityText.text = "MEDIUM";
			mainCam.GetComponent<EdgeDetection>().enabled = false;
			RenderSettings.fog = true;

		} else if (levelsQualitySettings == 1) {
			//hight

			levelsQualitySettings = 2;
			print(levelsQualitySettings);
			QualitySettings.SetQualityLevel(levelsQualitySettings, true);
			PlayerPrefs.SetInt("levelsQualitySettings", levelsQualitySettings);
			qualityText.text = "HIGH";
			mainCam.GetComponent<EdgeDetection>().enabled = true;
			mainCam.GetComponent<CreaseShading>().enabled = true;
			mainCam.GetComponent<Antialiasing>().enabled = true;
			RenderSettings.fog = true;
		} else if (levelsQualitySettings == 2) {
			//low

			levelsQualitySettings = 0;
			print(levelsQualitySettings);
			QualitySettings.SetQualityLevel(levelsQualitySettings, true);
			PlayerPrefs.SetInt("levelsQualitySettings", levelsQualitySettings);
			qualityText.text = "LOW";
			mainCam.GetComponent<EdgeDetection>().enabled = false;
			mainCam.GetComponent<CreaseShading>().enabled = false;
			mainCam.GetComponent<Antialiasing>().enabled = false;
			RenderSettings.fog = false;
		}

	}

	/// <summary>
	/// Sensitivity, other sounds, engine volume and wheel size are only saved; music is also
	/// applied at once.
	/// </summary>
	public void changeSensitivity() {
		PlayerPrefs.SetFloat("sensitivitySettings", sensitivitySlider.value);
	}

	public void changeMusicVol() {
		PlayerPrefs.SetFloat("musicVol", musicVolSlider.value);
		// Applies the new level to the menu controller's music field right away, so the change is
		// heard while still in the menu.
		menuController.GetComponent<MenuControllerScript>().music.volume = musicVolSlider.value;
	}

	public void changeOtherVol() {
		PlayerPrefs.SetFloat("otherVol", otherSoundsVolSlider.value);
	}

	public void changeEngineVol() {
		PlayerPrefs.SetFloat("engineVolSliver", engineVolSliver.value);
	}

	public void toInvertY() {
		// Each toggle method flips its own bool and saves 1 or 0. It never reads the Toggle, so if
		// the two differ at the start they stay out of step.
		if (invertY) {
			invertY = false;
			PlayerPrefs.SetInt("invertY", 0);
		} else {
			invertY = true;
			PlayerPrefs.SetInt("invertY", 1);
		}
	}

	public void toInvertX() {
		if (invertX) {
			invertX = false;
			PlayerPrefs.SetInt("invertX", 0);
		} else {
			invertX = true;
			PlayerPrefs.SetInt("invertX", 1);
		}
	}

	public void followWhenFalls() {
		if (followWhenFallen) {
			followWhenFallen = false;
			PlayerPrefs.SetInt("followPlayerOnFall", 0);
		} else {
			followWhenFallen = true;
			PlayerPrefs.SetInt("followPlayerOnFall", 1);
		}
	}

	public void seeTerrainGround() {
		// Swaps which of the two ground objects is active, using the same pairing as Start.
		if (seeGround) {
			seeGround = false;
			PlayerPrefs.SetInt("seeTerrain", 0);
			ground[0].SetActive(false);
			ground[1].SetActive(true);
		} else {
			seeGround = true;
			PlayerPrefs.SetInt("seeTerrain", 1);
			ground[0].SetActive(true);
			ground[1].SetActive(false);
		}
	}

	public void rotateTowardsPl() {
		if (rotateTowardsPlayer) {
			rotateTowardsPlayer = false;
			PlayerPrefs.SetInt("rotateTowardsPlayer", 0);
		} else {
			rotateTowardsPlayer = true;
			PlayerPrefs.SetInt("rotateTowardsPlayer", 1);
		}
	}

	public void showGeneralSettings() {
		// Tab switch: the chosen panel becomes the scroll content and the only active panel, and
		// its own button becomes non-interactable. The other three show methods do the same for
		// their panels.
		scrolRect.content = generalSettingsMenu.GetComponent<RectTransform>();
		showGenSettingsButton.interactable = false;
		showSoundSettingsButton.interactable = true;
		showKeysSettingsButton.interactable = true;
		showVideoSettingsButton.interactable = true;

		generalSettingsMenu.SetActive(true);
		soundSettingsMenu.SetActive(false);
		keysSettingsMenu.SetActive(false);
		videoSettingsMenu.SetActive(false);

	}

	public void showKeysSettings() {
		scrolRect.content = keysSettingsMenu.GetComponent<RectTransform>();
		showGenSettingsButton.interactable = true;
		showKeysSettingsButton.interactable = false;
		showVideoSettingsButton.interactable = true;
		showSoundSettingsButton.interactable = true;

		generalSettingsMenu.SetActive(false);
		keysSettingsMenu.SetActive(true);
		videoSettingsMenu.SetActive(false);
		soundSettingsMenu.SetActive(false);
	}

	public void showVideoSettings() {
		scrolRect.content = videoSettingsMenu.GetComponent<RectTransform>();
		showGenSettingsButton.interactable = true;
		showKeysSettingsButton.interactable = true;
		showVideoSettingsButton.interactable = false;
		showSoundSettingsButton.interactable = true;

		generalSettingsMenu.SetActive(false);
		keysSettingsMenu.SetActive(false);
		videoSettingsMenu.SetActive(true);
		soundSettingsMenu.SetActive(false);
	}

	public void showSoundSettings() {
		scrolRect.content = soundSettingsMenu.GetComponent<RectTransform>();
		showGenSettingsButton.interactable = true;
		showKeysSettingsButton.interactable = true;
		showVideoSettingsButton.interactable = true;
		showSoundSettingsButton.interactable = false;

		generalSettingsMenu.SetActive(false);
		keysSettingsMenu.SetActive(false);
		videoSettingsMenu.SetActive(false);
		soundSettingsMenu.SetActive(true);
	}

	public void changeScreenResolution() {
		// The dropdown index picks one entry from both arrays; for example, option 1 saves
		// screenWidths[1] and screenHeights[1]. An index past either array's end throws. Only the
		// preferences are written here, and ResetAspect returns the camera to the screen's current
		// aspect.
		screenResNum = screenResDropdown.value;
		PlayerPrefs.SetInt("selectedRes", screenResNum);
		PlayerPrefs.SetInt("screenWidth", screenWidths[screenResNum]);
		PlayerPrefs.SetInt("screenHeight", screenHeights[screenResNum]);
		mainCam.ResetAspect();
	}

	public void setAntialiasing() {
		if (antialiasingOn == 0) {
			antialiasingText.text = "On";
			antialiasingOn = 1;
			PlayerPrefs.SetInt("antialiasingOn", 1);
			mainCam.GetComponent<Antialiasing>().enabled = true;
		} else {
			antialiasingText.text = "Off";
			antialiasingOn = 0;
			PlayerPrefs.SetInt("antialiasingOn", 0);
			mainCam.GetComponent<Antialiasing>().enabled = false;
		}
	}

	public void setBloom() {
		if (bloomOn == 0) {
			bloomText.text = "On";
			bloomOn = 1;
			PlayerPrefs.SetInt("bloomOn", 1);
			mainCam.GetComponent<Bloom>().enabled = true;
		} else {
			bloomText.text = "Off";
			bloomOn = 0;
			PlayerPrefs.SetInt("bloomOn", 0);
			mainCam.GetComponent<Bloom>().enabled = false;
		}
	}

	public void setAmbientObscurance() {
		if (ambientObscuranceOn == 0) {
			ambientObscuranceText.text = "On";
			ambientObscuranceOn = 1;
			PlayerPrefs.SetInt("ambientObscuranceOn", 1);
			mainCam.GetComponent<ScreenSpaceAmbientObscurance>().enabled = true;
		} else {
			ambientObscuranceText.text = "Off";
			ambientObscuranceOn = 0;
			PlayerPrefs.SetInt("ambientObscuranceOn", 0);
			mainCam.GetComponent<ScreenSpaceAmbientObscurance>().enabled = false;
		}
	}

	public void setAmbientOcclusion() {
		if (ambientOcclusionOn == 0) {
			ambientOcclusionText.text = "On";
			ambientOcclusionOn = 1;
			PlayerPrefs.SetInt("ambientOcclusionOn", 1);
			mainCam.GetComponent<ScreenSpaceAmbientOcclusion>().enabled = true;
		} else {
			ambientOcclusionText.text = "Off";
			ambientOcclusionOn = 0;
			PlayerPrefs.SetInt("ambientOcclusionOn", 0);
			mainCam.GetComponent<ScreenSpaceAmbientOcclusion>().enabled = false;
		}
	}

	public void setColorCorrectionCurves() {
		if (colorCorrectionCurvesOn == 0) {
			colorCorrectionCurvesText.text = "On";
			colorCorrectionCurvesOn = 1;
			PlayerPrefs.SetInt("colorCorrectionCurvesOn", 1);
			mainCam.GetComponent<ColorCorrectionCurves>().enabled = true;
		} else {
			colorCorrectionCurvesText.text = "Off";
			colorCorrectionCurvesOn = 0;
			PlayerPrefs.SetInt("colorCorrectionCurvesOn", 0);
			mainCam.GetComponent<ColorCorrectionCurves>().enabled = false;
		}
	}

	public void setEdgeDetection() {
		if (edgeDetectionOn == 0) {
			edgeDetectionText.text = "On";
			edgeDetectionOn = 1;
			PlayerPrefs.SetInt("edgeDetectionOn", 1);
			mainCam.GetComponent<EdgeDetection>().enabled = true;
		} else {
			edgeDetectionText.text = "Off";
			edgeDetectionOn = 0;
			PlayerPrefs.SetInt("edgeDetectionOn", 0);
			mainCam.GetComponent<EdgeDetection>().enabled = false;
		}
	}

	public void setDOF() {
		if (depthOfFieldOn == 0) {
			depthOfFieldText.text = "On";
			depthOfFieldOn = 1;
			PlayerPrefs.SetInt("depthOfFieldOn", 1);
			mainCam.GetComponent<DepthOfField>().enabled = true;
		} else {
			depthOfFieldText.text = "Off";
			depthOfFieldOn = 0;
			PlayerPrefs.SetInt("depthOfFieldOn", 0);
			mainCam.GetComponent<DepthOfField>().enabled = false;
		}
	}

	public void setMotionBlur() {
		// Unlike the other effect methods, this one changes only the flag, the label and the saved
		// value, not a camera component.
		if (motionBlurOn == 0) {
			motionBlurText.text = "On";
			motionBlurOn = 1;
			PlayerPrefs.SetInt("motionBlurOn", 1);
		} else {
			motionBlurText.text = "Off";
			motionBlurOn = 0;
			PlayerPrefs.SetInt("motionBlurOn", 0);
		}
	}

	public void hstr() {
		// Flips between 0 and 1 and saves the new value; the option for it starts hidden in Start.
		if (holdShiftToRun == 0) {
			holdShiftToRun = 1;
			PlayerPrefs.SetInt("holdShiftToRun", holdShiftToRun);
		} else {
			holdShiftToRun = 0;
			PlayerPrefs.SetInt("holdShiftToRun", holdShiftToRun);
		}
	}

	public void enableController() {
		// Enabling also makes the controller type button usable, and disabling greys it out again.
		if (useController == 0) {
			useController = 1;
			PlayerPrefs.SetInt("useController", 1);
			controllerTypeText.transform.parent.GetComponent<Button>().interactable = true;
		} else {
			useController = 0;
			PlayerPrefs.SetInt("useController", 0);
			controllerTypeText.transform.parent.GetComponent<Button>().interactable = false;
		}
	}

	public void changeControllerType() {
		// 0 means wheel and 1 means joystick, matching the label each branch writes.
		if (controllerType == 0) {
			//joystick
			controllerType = 1;
			PlayerPrefs.SetInt("controllerType", 1);
			controllerTypeText.text = "Joystick";

		} else {
			//wheel
			controllerType = 0;
			PlayerPrefs.SetInt("controllerType", 0);
			controllerTypeText.text = "Wheel";
		}
	}

	public void showHidePickupAnim() {
		// Writes the shared static as well as the preference, so scripts that read
		// SplashScreen.showPickupAnim see the change in the same session.
		if (SplashScreen.showPickupAnim == 1) {
			SplashScreen.showPickupAnim = 0;
			PlayerPrefs.SetInt("showPickupAnim", 0);
		} else {
			SplashScreen.showPickupAnim = 1;
			PlayerPrefs.SetInt("showPickupAnim", 1);
		}
	}

	public void showControllerTypeSettings() {
		// Only shows the info canvas; nothing in this class hides it.
		joystickInfoCanvas.SetActive(true);
	}

	public void setWheelSize() {
		// Saved under WheelSize, the same key Start reads back into the slider.
		PlayerPrefs.SetFloat("WheelSize", wheelSize.value);
	}

}
