/*
 * Drives a vehicle picker menu. Eight scene vehicles are parked at fixed offsets from
 * SplashScreen.deselectedVehiclePosition, and the one whose index equals
 * SplashScreen.vehicleSelected is moved to selectedVehiclePosition, turned to a shared orientation
 * and left as the only active one. Start restores the stored choice when the menu opens, and
 * nextVehicle steps the index forward by one and repeats the same setup. Both write the vehicle's
 * name, price and lock state into the UI and set SplashScreen.canStart from that vehicle's bought
 * flag. They then hand the chosen object to colorChangeMenu and MenuControllerScript and refresh
 * its upgrade values.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextVehicle : MonoBehaviour
{
    /// <summary>
    /// Object carrying the colorChangeMenu component. Every selection writes the displayed vehicle
    /// into its selectedVehicle field, as the last step of each branch.
    /// </summary>
    public GameObject colorChange;
    public GameObject Ranger;
    public GameObject Baja;
    public GameObject LandRover;
    public GameObject RallyCarOne;
    public GameObject RallyCarTwo;
    public GameObject monsterTruckOne;
    public GameObject monsterTruckTwo;
    public GameObject arielNomad;
    public GameObject textCanvas;
    /// <summary>
    /// Overlay for a vehicle that is not owned. It is hidden only when the shown vehicle's bought
    /// flag in SplashScreen equals exactly 1.
    /// </summary>
    public GameObject lockedCanvas;
    public Text vehicleText;
    /// <summary>
    /// Holds the price line of the shown vehicle. Index 0 never writes to it, so it keeps whatever
    /// text it already had.
    /// </summary>
    public Text costsText;
    /// <summary>
    /// Its buyVehicle component gets vehCost set to the shown vehicle's price, so the amount it
    /// carries always matches the vehicle on display after a selection.
    /// </summary>
    public Button buyButton;
    /// <summary>
    /// Indexed directly by SplashScreen.vehicleSelected, so it needs at least eight entries.
    /// Element i is what MenuControllerScript receives whenever index i is shown.
    /// </summary>
    public GameObject[] vehicles;
    public GameObject menuController;

    /// <summary>
    /// Reference rotation taken from Ranger in Start. Every vehicle moved to the selected spot is
    /// given these same angles, so all of them face one way.
    /// </summary>
    private float x;
    private float y;
    private float z;

    // Start is called before the first frame update
    private void Start()
    {
        // Read before any vehicle is moved, so the angles come from Ranger's placement in the
        // scene. nextVehicle relies on Start having run first; otherwise all three are still zero.
        x = Ranger.transform.eulerAngles.x;
        y = Ranger.transform.eulerAngles.y;
        z = Ranger.transform.eulerAngles.z;

        // Parks all eight vehicles apart from each other before the chosen one is moved again
        // below. For example, with deselectedVehiclePosition at (0, 0, 0), Baja lands at (5, -2,
        // 2) and arielNomad at (32, -2, -9).
        Ranger.transform.position = SplashScreen.deselectedVehiclePosition;
        Baja.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5.0f, -2.0f, 2.0f);
        LandRover.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(10.0f, -2.0f, 2.0f);
        RallyCarOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(16.0f, -2.0f, 2.0f);
        RallyCarTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(22.0f, -2.0f, 2.0f);
        monsterTruckOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(27.0f, -2.0f, 2.0f);
        monsterTruckTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5.0f, -2.0f, -9.0f);
        arielNomad.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(32.0f, -2.0f, -9.0f);

        // Restores the choice stored in SplashScreen.vehicleSelected. Each branch deactivates the
        // other seven vehicles, shows one and fills in its label. Values outside 0 to 7 match no
        // branch, and the lookup after the branches needs the index to be valid for vehicles.
        if (SplashScreen.vehicleSelected == 0)
        {
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            // Index 0 has no price. This branch leaves costsText, vehCost, lockedCanvas and
            // SplashScreen.canStart untouched, so they keep their previous values.
            Ranger.SetActive(true);
            vehicleText.text = "TROOPER 4x4";
            Ranger.transform.position = SplashScreen.selectedVehiclePosition;
            Ranger.transform.localEulerAngles = new Vector3(x, y, z);
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Ranger;
        }
        else if (SplashScreen.vehicleSelected == 1)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            Baja.SetActive(true);
            vehicleText.text = "BAJA";
            Baja.transform.position = SplashScreen.selectedVehiclePosition;
            // Applies the angles captured from Ranger, so this vehicle faces the same way Ranger
            // did when the scene loaded.
            Baja.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 3500";
            // The price written to vehCost matches the number in costsText. Change both together
            // when changing a price.
            buyButton.GetComponent<buyVehicle>().vehCost = 3500;
            // canStart is cleared first and set back to 1 only when bajaBought is exactly 1. Any
            // other flag value leaves starting blocked for this vehicle.
            SplashScreen.canStart = 0;
            if (SplashScreen.bajaBought == 1)
            {
                // An owned vehicle hides the lock overlay and allows starting. Start never shows
                // the overlay again, so for an unowned vehicle it keeps the state the scene gave
                // it.
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Baja;
        }
        else if (SplashScreen.vehicleSelected == 2)
        {
            Ranger.SetActive(false);
            Baja.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            LandRover.SetActive(true);
            vehicleText.text = "DRAGGER 4x4";
            LandRover.transform.position = SplashScreen.selectedVehiclePosition;
            LandRover.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 7500";
            buyButton.GetComponent<buyVehicle>().vehCost = 7500;
            SplashScreen.canStart = 0;
            if (SplashScreen.landRoverBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = LandRover;
        }
        else if (SplashScreen.vehicleSelected == 3)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            Baja.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            RallyCarOne.SetActive(true);
            vehicleText.text = "SPEEDER FWD";
            RallyCarOne.transform.position = SplashScreen.selectedVehiclePosition;
            RallyCarOne.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 15000";
            buyButton.GetComponent<buyVehicle>().vehCost = 15000;
            SplashScreen.canStart = 0;
            if (SplashScreen.rallyCarOneBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarOne;
        }
        else if (SplashScreen.vehicleSelected == 4)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            Baja.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            RallyCarTwo.SetActive(true);
            vehicleText.text = "RACER 4x4";
            RallyCarTwo.transform.position = SplashScreen.selectedVehiclePosition;
            RallyCarTwo.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 25000";
            buyButton.GetComponent<buyVehicle>().vehCost = 25000;
            SplashScreen.canStart = 0;
            if (SplashScreen.rallyCarTwoBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarTwo;
        } 
        else if (SplashScreen.vehicleSelected == 5)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            Baja.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            monsterTruckOne.SetActive(true);
            vehicleText.text = "BEAST 4x4";
            monsterTruckOne.transform.position = SplashScreen.selectedVehiclePosition;
            monsterTruckOne.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 35000";
            buyButton.GetComponent<buyVehicle>().vehCost = 35000;
            SplashScreen.canStart = 0;
            if (SplashScreen.monsterTruckOneBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckOne;
        }
        else if (SplashScreen.vehicleSelected == 6)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            Baja.SetActive(false);
            arielNomad.SetActive(false);

            monsterTruckTwo.SetActive(true);
            vehicleText.text = "REAPER 4x4";
            // Indices 6 and 7 are placed one unit further along z than selectedVehiclePosition.
            // All the other vehicles sit exactly on that position.
            monsterTruckTwo.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0.0f, 0.0f, 1.0f);
            monsterTruckTwo.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 45000";
            buyButton.GetComponent<buyVehicle>().vehCost = 45000;
            SplashScreen.canStart = 0;
            if (SplashScreen.monsterTruckTwoBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckTwo;
        }
        else if (SplashScreen.vehicleSelected == 7)
        {
            Ranger.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            Baja.SetActive(false);

            arielNomad.SetActive(true);
            vehicleText.text = "BOWLER";
            arielNomad.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0.0f, 0.0f, 1.0f);
            arielNomad.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 50000";
            buyButton.GetComponent<buyVehicle>().vehCost = 50000;
            SplashScreen.canStart = 0;
            if (SplashScreen.arielNomadBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = arielNomad;
        }

        // Runs after the branch above, so MenuControllerScript is given the vehicles entry at the
        // same index that was just displayed.
        menuController.GetComponent<MenuControllerScript>().selectedVehicle = vehicles[SplashScreen.vehicleSelected];
        // Both refresh calls come after selectedVehicle is assigned, so they work on the vehicle
        // just shown rather than on the previous one.
        menuController.GetComponent<MenuControllerScript>().engineUpgradeValue();
        menuController.GetComponent<MenuControllerScript>().downforceUpgradeValue();
    }

    // Update is called once per frame
    private void Update()
    {
    }

    /// <summary>
    /// Handler that advances to the next vehicle. Index 0 becomes 1 and so on up to 6, which
    /// becomes 7. Any other value, including 7, selects 7 again, so repeated calls stop at the last
    /// vehicle and never bring back index 0. Each branch writes the new index to
    /// SplashScreen.vehicleSelected before the shared code at the end reads it.
    /// </summary>
    public void nextVehicle()
    {
        // Every vehicle is returned to its parking spot before the new one is moved. This takes
        // the previously shown vehicle away from selectedVehiclePosition, so two vehicles never
        // occupy it at once.
        Ranger.transform.position = SplashScreen.deselectedVehiclePosition;
        Baja.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5.0f, -2.0f, 2.0f);
        LandRover.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(10.0f, -2.0f, 2.0f);
        RallyCarOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(16.0f, 0.0f, 2.0f);
        RallyCarTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(22.0f, 0.0f, 2.0f);
        monsterTruckOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(27.0f, -2.0f, 2.0f);
        monsterTruckTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5.0f, -2.0f, -9.0f);
        arielNomad.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(32.0f, -2.0f, -9.0f);

        // Locked is the default for every step. Each branch hides the overlay again only when the
        // newly shown vehicle's bought flag is 1, so a stale unlocked state from the previous
        // vehicle cannot carry over.
        lockedCanvas.gameObject.SetActive(true);

        // Worked case: vehicleSelected 2 becomes 3, the label reads SPEEDER FWD, vehCost becomes
        // 15000, and canStart ends as 1 only if rallyCarOneBought is 1.
        if (SplashScreen.vehicleSelected == 0)
        {
            vehicleText.text = "BAJA";
            // The index is updated here, before the shared code after the branches uses it to pick
            // from vehicles and hand that entry to MenuControllerScript.
            SplashScreen.vehicleSelected = 1;
            Baja.transform.position = SplashScreen.selectedVehiclePosition;
            Baja.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 3500";
            buyButton.GetComponent<buyVehicle>().vehCost = 3500;
            SplashScreen.canStart = 0;
            if (SplashScreen.bajaBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Baja;

            // All eight vehicles are deactivated, including the one being shown, and then the
            // chosen one is reactivated. Exactly one vehicle stays active, whatever was active
            // before the call.
            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            Baja.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 1)
        {
            vehicleText.text = "DRAGGER 4x4";
            SplashScreen.vehicleSelected = 2;
            LandRover.transform.position = SplashScreen.selectedVehiclePosition;
            LandRover.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 7500";
            buyButton.GetComponent<buyVehicle>().vehCost = 7500;
            SplashScreen.canStart = 0;
            if (SplashScreen.landRoverBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = LandRover;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            LandRover.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 2)
        {
            vehicleText.text = "SPEEDER FWD";
            SplashScreen.vehicleSelected = 3;
            RallyCarOne.transform.position = SplashScreen.selectedVehiclePosition;
            RallyCarOne.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 15000";
            buyButton.GetComponent<buyVehicle>().vehCost = 15000;
            SplashScreen.canStart = 0;
            if (SplashScreen.rallyCarOneBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarOne;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            RallyCarOne.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 3)
        {
            vehicleText.text = "RACER 4x4";
            SplashScreen.vehicleSelected = 4;
            RallyCarTwo.transform.position = SplashScreen.selectedVehiclePosition;
            RallyCarTwo.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 25000";
            buyButton.GetComponent<buyVehicle>().vehCost = 25000;
            SplashScreen.canStart = 0;
            if (SplashScreen.rallyCarTwoBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarTwo;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            RallyCarTwo.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 4)
        {
            vehicleText.text = "BEAST 4x4";
            SplashScreen.vehicleSelected = 5;
            monsterTruckOne.transform.position = SplashScreen.selectedVehiclePosition;
            monsterTruckOne.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 35000";
            buyButton.GetComponent<buyVehicle>().vehCost = 35000;
            SplashScreen.canStart = 0;
            if (SplashScreen.monsterTruckOneBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckOne;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            monsterTruckOne.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 5)
        {
            vehicleText.text = "REAPER 4x4";
            SplashScreen.vehicleSelected = 6;
            monsterTruckTwo.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0.0f, 0.0f, 1.0f);
            monsterTruckTwo.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 45000";
            buyButton.GetComponent<buyVehicle>().vehCost = 45000;
            SplashScreen.canStart = 0;
            if (SplashScreen.monsterTruckTwoBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckTwo;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            monsterTruckTwo.SetActive(true);
        }
        else if (SplashScreen.vehicleSelected == 6)
        {
            vehicleText.text = "BOWLER 4x4";
            SplashScreen.vehicleSelected = 7;
            arielNomad.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0.0f, 0.0f, 1.0f);
            arielNomad.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 50000";
            buyButton.GetComponent<buyVehicle>().vehCost = 50000;
            SplashScreen.canStart = 0;
            if (SplashScreen.arielNomadBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = arielNomad;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            arielNomad.SetActive(true);
        } 
        else 
        {
            vehicleText.text = "BOWLER 4x4";
            SplashScreen.vehicleSelected = 7;
            arielNomad.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0.0f, 0.0f, 1.0f);
            arielNomad.transform.localEulerAngles = new Vector3(x, y, z);
            costsText.text = "Costs: 50000";
            buyButton.GetComponent<buyVehicle>().vehCost = 50000;
            SplashScreen.canStart = 0;
            if (SplashScreen.arielNomadBought == 1)
            {
                lockedCanvas.gameObject.SetActive(false);
                SplashScreen.canStart = 1;
            }
            colorChange.GetComponent<colorChangeMenu>().selectedVehicle = arielNomad;

            Ranger.SetActive(false);
            Baja.SetActive(false);
            LandRover.SetActive(false);
            RallyCarOne.SetActive(false);
            RallyCarTwo.SetActive(false);
            monsterTruckOne.SetActive(false);
            monsterTruckTwo.SetActive(false);
            arielNomad.SetActive(false);

            arielNomad.SetActive(true);
        }

        // Uses the index written by the branch above, so this lookup and the colorChangeMenu
        // assignment always refer to the same vehicle.
        menuController.GetComponent<MenuControllerScript>().selectedVehicle = vehicles[SplashScreen.vehicleSelected];
        menuController.GetComponent<MenuControllerScript>().engineUpgradeValue();
        menuController.GetComponent<MenuControllerScript>().downforceUpgradeValue();
        // Both upgrade buttons are enabled after the two refresh calls. Any interactable state
        // those calls set is replaced by true on every vehicle change.
        menuController.GetComponent<MenuControllerScript>().downforceUpgrade.GetComponent<Button>().interactable = true;
        menuController.GetComponent<MenuControllerScript>().engineUpgrade.GetComponent<Button>().interactable = true;
    }
}
