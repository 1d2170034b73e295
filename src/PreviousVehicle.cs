/*
 * Steps the garage selection back by one vehicle. It parks every model at a fixed offset from the
 * deselected spot, moves the chosen one to the selected spot, and shows its name and price.
 * Starting is unlocked only if the chosen vehicle is owned. The shared state is SplashScreen's
 * static fields (vehicleSelected, canStart and the per-vehicle bought flags), which this method
 * reads and rewrites. Afterwards it hands the matching entry of vehicles to MenuControllerScript
 * and refreshes its upgrade values and buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreviousVehicle : MonoBehaviour
{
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

	public GameObject lockedCanvas;

	public Text vehicleText;

	public Text costsText;

	public Button buyButton;

	/// <summary>
	/// Indexed by SplashScreen.vehicleSelected after the step, so it needs entries up to index 6;
	/// previousVehicle never leaves the selection above 6.
	/// </summary>
	public GameObject[] vehicles;

	public GameObject menuController;

	/// <summary>
	/// x, y and z hold the Ranger's Euler angles, read once in Start, and every vehicle brought to
	/// the selected spot is given this same orientation.
	/// </summary>
	private float x;

	private float y;

	private float z;

	public int i;

	private void Start()
	{
		x = Ranger.transform.eulerAngles.x;
		y = Ranger.transform.eulerAngles.y;
		z = Ranger.transform.eulerAngles.z;
	}

	private void Update()
	{
	}

	public void previousVehicle()
	{
		// All eight models are first parked around the deselected position: the Ranger exactly on
		// it, the others at fixed offsets, e.g. the LandRover at +10 on x, -2 on y and +2 on z.
		// The chosen one is then moved out again below.
		Ranger.transform.position = SplashScreen.deselectedVehiclePosition;
		Baja.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5f, -2f, 2f);
		LandRover.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(10f, -2f, 2f);
		RallyCarOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(16f, -2f, 2f);
		RallyCarTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(22f, -2f, 2f);
		monsterTruckOne.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(27f, -2f, 2f);
		monsterTruckTwo.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(5f, -2f, -9f);
		arielNomad.transform.position = SplashScreen.deselectedVehiclePosition + new Vector3(11f, -2f, -9f);
		// The locked overlay is shown by default and hidden only where the target vehicle is
		// owned, so an unowned choice stays marked as locked.
		lockedCanvas.gameObject.SetActive(true);
		// Each branch maps the current index to the one below it: 7 goes to 6 (REAPER), 6 goes to
		// 5, and so on down to 1 going to 0 (TROOPER). Names, prices and bought flags pair up as
		// written in each branch.
		if (SplashScreen.vehicleSelected == 7)
		{
			vehicleText.text = "REAPER 4x4";
			SplashScreen.vehicleSelected = 6;
			// Unlike the other branches, this vehicle sits one unit further along z than the
			// selected position.
			monsterTruckTwo.transform.position = SplashScreen.selectedVehiclePosition + new Vector3(0f, 0f, 1f);
			monsterTruckTwo.transform.localEulerAngles = new Vector3(x, y, z);
			costsText.text = "Costs: 45000";
			buyButton.GetComponent<buyVehicle>().vehCost = 45000;
			// canStart is cleared before the ownership check, so starting is allowed only when
			// monsterTruckTwoBought is exactly 1.
			SplashScreen.canStart = 0;
			if (SplashScreen.monsterTruckTwoBought == 1)
			{
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			// The colour menu is pointed at the newly shown vehicle, so its colour changes apply
			// to that model.
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckTwo;
			// All eight models are hidden and then only the chosen one is shown again, so exactly
			// one of them stays active whatever was visible before.
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			monsterTruckTwo.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 6)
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
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = monsterTruckOne;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			monsterTruckOne.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 5)
		{
			// Example: with vehicleSelected at 5 the Racer is chosen and the index becomes 4. The
			// price shows 25000 and the buy button's cost matches it, and canStart becomes 1 only
			// if rallyCarTwoBought is 1.
			vehicleText.text = "RACER 4x4";
			SplashScreen.vehicleSelected = 4;
			RallyCarTwo.transform.position = SplashScreen.selectedVehiclePosition;
			RallyCarTwo.transform.localEulerAngles = new Vector3(x, y, z);
			costsText.text = "Costs: 25000";
			buyButton.GetComponent<buyVehicle>().vehCost = 25000;
			SplashScreen.canStart = 0;
			if (SplashScreen.rallyCarTwoBought == 1)
			{
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarTwo;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			RallyCarTwo.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 4)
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
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = RallyCarOne;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			RallyCarOne.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 3)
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
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = LandRover;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			LandRover.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 2)
		{
			vehicleText.text = "BAJA";
			SplashScreen.vehicleSelected = 1;
			Baja.transform.position = SplashScreen.selectedVehiclePosition;
			Baja.transform.localEulerAngles = new Vector3(x, y, z);
			costsText.text = "Costs: 3500";
			buyButton.GetComponent<buyVehicle>().vehCost = 3500;
			SplashScreen.canStart = 0;
			if (SplashScreen.bajaBought == 1)
			{
				lockedCanvas.gameObject.SetActive(value: false);
				SplashScreen.canStart = 1;
			}
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Baja;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			Baja.SetActive(value: true);
		}
		else if (SplashScreen.vehicleSelected == 1)
		{
			// The Trooper has no price or ownership check: the lock overlay is hidden and starting
			// is allowed unconditionally.
			vehicleText.text = "TROOPER 4x4";
			SplashScreen.vehicleSelected = 0;
			Ranger.transform.position = SplashScreen.selectedVehiclePosition;
			Ranger.transform.localEulerAngles = new Vector3(x, y, z);
			lockedCanvas.gameObject.SetActive(value: false);
			SplashScreen.canStart = 1;
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Ranger;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			Ranger.SetActive(value: true);
		}
		else
		{
			// Any other index, including 0, negative values and values above 7, also lands on the
			// Trooper at index 0, so pressing back at index 0 keeps the Trooper selected.
			vehicleText.text = "TROOPER 4x4";
			SplashScreen.vehicleSelected = 0;
			Ranger.transform.position = SplashScreen.selectedVehiclePosition;
			Ranger.transform.localEulerAngles = new Vector3(x, y, z);
			lockedCanvas.gameObject.SetActive(value: false);
			SplashScreen.canStart = 1;
			colorChange.GetComponent<colorChangeMenu>().selectedVehicle = Ranger;
			Ranger.SetActive(value: false);
			Baja.SetActive(value: false);
			LandRover.SetActive(value: false);
			RallyCarOne.SetActive(value: false);
			RallyCarTwo.SetActive(value: false);
			monsterTruckOne.SetActive(value: false);
			monsterTruckTwo.SetActive(value: false);
			arielNomad.SetActive(value: false);
			Ranger.SetActive(value: true);
		}
		// This runs after the branch, so vehicles is indexed with the already decremented value,
		// from 0 to 6.
		menuController.GetComponent<MenuControllerScript>().selectedVehicle = vehicles[SplashScreen.vehicleSelected];
		// The upgrade values are recomputed for the new selection and both upgrade buttons are
		// made clickable again, regardless of ownership.
		menuController.GetComponent<MenuControllerScript>().engineUpgradeValue();
		menuController.GetComponent<MenuControllerScript>().downforceUpgradeValue();
		menuController.GetComponent<MenuControllerScript>().downforceUpgrade.GetComponent<Button>().interactable = true;
		menuController.GetComponent<MenuControllerScript>().engineUpgrade.GetComponent<Button>().interactable = true;
	}
}
