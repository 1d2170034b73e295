/*
 * Copies the vehicle and level ownership flags, the control setting and the points into
 * SplashScreen's static fields at Start, and shows the points. saveAllInformation writes the
 * points back.
 */
using UnityEngine;
using UnityEngine.UI;

public class savingLoading : MonoBehaviour
{
	public Text money;

	private void Start()
	{
		// Missing keys read as 0, meaning not bought; platformControlls instead defaults to 1.
		SplashScreen.bajaBought = PlayerPrefs.GetInt("bajaBought", 0);
		SplashScreen.landRoverBought = PlayerPrefs.GetInt("landRoverBought", 0);
		SplashScreen.rallyCarOneBought = PlayerPrefs.GetInt("rallyCarOneBought", 0);
		SplashScreen.rallyCarTwoBought = PlayerPrefs.GetInt("rallyCarTwoBought", 0);
		SplashScreen.monsterTruckOneBought = PlayerPrefs.GetInt("monsterTruckOneBought", 0);
		SplashScreen.monsterTruckTwoBought = PlayerPrefs.GetInt("monsterTruckTwoBought", 0);
		SplashScreen.arielNomadBought = PlayerPrefs.GetInt("arielNomadBought", 0);
		SplashScreen.platformControlls = PlayerPrefs.GetInt("platformControlls", 1);
		SplashScreen.levelTwoBought = PlayerPrefs.GetInt("levelTwoBought", 0);
		SplashScreen.levelThreeBought = PlayerPrefs.GetInt("levelThreeBought", 0);
		SplashScreen.levelFourBought = PlayerPrefs.GetInt("levelFourBought", 0);
		SplashScreen.levelFiveBought = PlayerPrefs.GetInt("levelFiveBought", 0);
		SplashScreen.levelSixBought = PlayerPrefs.GetInt("levelSixBought", 0);
		// The points are read through ZPlayerPrefs under MONEY rather than PlayerPrefs, the same
		// class and key that saveAllInformation writes.
		SplashScreen.globalPoints = ZPlayerPrefs.GetInt("MONEY", 0, true);
		money.text = "Points: " + SplashScreen.globalPoints;
	}

	/// <summary>
	/// Stores the current points under "MONEY".
	/// </summary>
	public static void saveAllInformation()
	{
		// Only the points are written here; the bought flags read in Start are not saved by this
		// class.
		ZPlayerPrefs.SetInt("MONEY", SplashScreen.globalPoints);
	}

	public void getPoints()
	{
	}
}
