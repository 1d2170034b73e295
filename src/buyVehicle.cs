/*
 * Buys the vehicle shown in the garage. If SplashScreen.globalPoints covers vehCost, toBuy
 * subtracts the cost, shows the new balance and saves it through ZPlayerPrefs under "MONEY". It
 * then marks the selected vehicle bought both in SplashScreen's static and in PlayerPrefs, sets
 * canStart and hides the locked overlay.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage's buy button: NextVehicle and PreviousVehicle set vehCost for the vehicle shown.
/// Nothing happens when the balance is lower than vehCost.
/// </summary>
public class buyVehicle : MonoBehaviour
{
    public int vehCost;
    public Text money;
    public GameObject lockedCanvas;

    public void toBuy()
    {
        // An equal balance is enough: 500 points against a cost of 500 leaves 0.
        if (SplashScreen.globalPoints >= vehCost)
        {
            SplashScreen.globalPoints -= vehCost;
            money.text = "Points: " + SplashScreen.globalPoints;
            // The balance is saved through ZPlayerPrefs, while the bought flags below go through
            // plain PlayerPrefs.
            ZPlayerPrefs.SetInt("MONEY", SplashScreen.globalPoints);

            // Keys are the ones SplashScreen and savingLoading read back.
            if (SplashScreen.vehicleSelected == 1)
            {
                SplashScreen.bajaBought = 1;
                PlayerPrefs.SetInt("bajaBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 2)
            {
                SplashScreen.landRoverBought = 1;
                PlayerPrefs.SetInt("landRoverBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 3)
            {
                SplashScreen.rallyCarOneBought = 1;
                PlayerPrefs.SetInt("rallyCarOneBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 4)
            {
                SplashScreen.rallyCarTwoBought = 1;
                PlayerPrefs.SetInt("rallyCarTwoBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 5)
            {
                SplashScreen.monsterTruckOneBought = 1;
                PlayerPrefs.SetInt("monsterTruckOneBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 6)
            {
                SplashScreen.monsterTruckTwoBought = 1;
                PlayerPrefs.SetInt("monsterTruckTwoBought", 1);
            }
            else if (SplashScreen.vehicleSelected == 7)
            {
                SplashScreen.arielNomadBought = 1;
                PlayerPrefs.SetInt("arielNomadBought", 1);
            }

            // An index with no branch, such as 0, still spends the points and sets canStart.
            SplashScreen.canStart = 1;
            lockedCanvas.SetActive(false);
        }
    }
}
