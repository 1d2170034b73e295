/*
 * Runs once at launch as a splash scene. Awake and Start copy saved preferences and purchase flags
 * from PlayerPrefs into public static fields, which other scripts read and write as shared game
 * state. After three seconds the Menu1 scene is loaded. The fields are static, so they keep their
 * values after the menu scene replaces this object. Awake runs before any Start in the scene, so
 * the pickup and vehicle choices are set first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class SplashScreen : MonoBehaviour
{

	public static int globalPoints;

	public static int bajaBought;
	public static int landRoverBought;
	public static int rallyCarOneBought;

	public static int levelTwoBought;
	public static int levelThreeBought;
	public static int levelFourBought;
	public static int levelFiveBought;
	public static int levelSixBought;

	public static int levelsQualitySettings;
	public static int rallyCarThreeBought;
	public static int rallyCarTwoBought;
	public static int monsterTruckOneBought;
	public static int monsterTruckTwoBought;
	public static int arielNomadBought;

	public Texture2D curstorTexture;
	public static int vehicleSelected = 0;

	public static int levelStarted = 0;
	public static int platformControlls = 1;
	public static Vector3 selectedVehiclePosition = new Vector3(3.21f, 6.3f, -7.28f);
	public static Vector3 deselectedVehiclePosition = new Vector3(-28.21f, 3.5f, -26.28f);
	public static Vector3 vehicleRotation = new Vector3(359.739f, 253.3508f, 357.3885f);

	public static int canStart = 1;

	public static int gameStartCount = 0;
	public static int showPickupAnim = 1;

	void Awake() {

		showPickupAnim = PlayerPrefs.GetInt("showPickupAnim", 1);

		vehicleSelected = PlayerPrefs.GetInt("selectedVehicle", 0);

	}

	void Start() {

		// Caps rendering at 30 frames per second for the whole session.
		Application.targetFrameRate = 30;

		// Halves the display's own size in fullscreen; for example 1920x1080 becomes 960x540, on
		// every launch.
		Screen.SetResolution(Display.main.systemWidth / 2, Display.main.systemHeight / 2, true);

		
		// The money total is read through ZPlayerPrefs under MONEY, with 0 as its default, unlike
		// the PlayerPrefs flags below.
		globalPoints = ZPlayerPrefs.GetInt("MONEY", 0, true);

		//bougth
		bajaBought = PlayerPrefs.GetInt("bajaBought", 0);
		landRoverBought = PlayerPrefs.GetInt("landRoverBought", 0);
		rallyCarOneBought = PlayerPrefs.GetInt("rallyCarOneBought", 0);

		rallyCarThreeBought = PlayerPrefs.GetInt("rallyCarThreeBought", 0);
		rallyCarTwoBought = PlayerPrefs.GetInt("rallyCarTwoBought", 0);
		monsterTruckOneBought = PlayerPrefs.GetInt("monsterTruckOneBought", 0);
		monsterTruckTwoBought = PlayerPrefs.GetInt("monsterTruckTwoBought", 0);
		arielNomadBought = PlayerPrefs.GetInt("arielNomadBought", 0);
		platformControlls = PlayerPrefs.GetInt("platformControlls", 1);


		// Like the vehicle flags above, each level flag reads 0 when no value has been saved.
		levelTwoBought = PlayerPrefs.GetInt("levelTwoBought", 0);
		levelThreeBought = PlayerPrefs.GetInt("levelThreeBought", 0);
		levelFourBought = PlayerPrefs.GetInt("levelFourBought", 0);
		levelFiveBought = PlayerPrefs.GetInt("levelFiveBought", 0);
		levelSixBought = PlayerPrefs.GetInt("levelSixBought", 0);


		levelsQualitySettings = PlayerPrefs.GetInt("levelsQualitySettings", 0);

		// Read, add one and write back: a stored 4 becomes 5, so the key counts how many times
		// this Start has run.
		gameStartCount = PlayerPrefs.GetInt("gameStartCount", 0);

		gameStartCount++;

		PlayerPrefs.SetInt("gameStartCount", gameStartCount);

		StartCoroutine(goToMenu());

	}

	IEnumerator goToMenu() {

		// WaitForSeconds uses scaled time, so a timeScale of 0 would hold the splash until it
		// changes.
		yield return new WaitForSeconds(3f);

		SceneManager.LoadScene("Menu1");


	}



}
