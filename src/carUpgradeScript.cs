using UnityEngine;
using EVP;

/// <summary>
/// Applies the saved engine and downforce upgrade levels of a vehicle to its VehicleController.
/// Awake computes the upgraded values and Start writes them back. With onlyShowVehicles set,
/// nothing is read from or written to the controller, and the base powers stay as set in the
/// inspector.
/// </summary>
public class carUpgradeScript : MonoBehaviour
{
    public int engineUpgradeLevel;
    public int downforceUpgradeLevel;
    public string vehichleName = string.Empty;
    public float enginePower;
    public float downforcePower;
    public float upgradedEnginePower;
    public float upgradedDownforcePower;
    public bool onlyShowVehicles;
    void Awake()
    {
        vehichleName = GetComponent<changeVisualsScript>().vehicleName;
        // PlayerPrefs keys are prefixed with the vehicle name from changeVisualsScript, so each
        // vehicle keeps its own levels, defaulting to 0.
        engineUpgradeLevel = PlayerPrefs.GetInt(vehichleName + "engineUpgradeLevel", 0);
        downforceUpgradeLevel = PlayerPrefs.GetInt(vehichleName + "downforceUpgradeLevel", 0);

        if(!onlyShowVehicles)
        {
            enginePower = GetComponent<VehicleController>().maxDriveForce;
            downforcePower = GetComponent<VehicleController>().aeroDownforce;
        }
        
        // Equals base times (1 + level/9). Example: base 900 at level 3 gives 900 + 300 * 3 / 3 =
        // 1200.
        upgradedEnginePower = enginePower + ((enginePower / 3f) * engineUpgradeLevel / 3f);
        upgradedDownforcePower = downforcePower + ((downforcePower / 3f) * downforceUpgradeLevel / 3f);
        
    }
    void Start()
    {
        if(!onlyShowVehicles)
        {
           GetComponent<VehicleController>().maxDriveForce = upgradedEnginePower;
            GetComponent<VehicleController>().aeroDownforce = upgradedDownforcePower; 
        }
        
    }

    /// <summary>
    /// Recomputes from the current level fields. It neither reloads them from PlayerPrefs nor
    /// writes the results to VehicleController.
    /// </summary>
    public void getUpgradesAgain()
    {
        upgradedEnginePower = enginePower + ((enginePower / 3f) * engineUpgradeLevel / 3f);
        upgradedDownforcePower = downforcePower + ((downforcePower / 3f) * downforceUpgradeLevel / 3f);

    }

}
