/*
 * Tracks the player car's health, pickups and water respawns. Collisions lower health and can
 * knock off the licence plate. Trigger pickups either add points to the level's finish-line total
 * or repair the car. The original drive force is cached in Start so that a repair can restore it
 * after a destroyed car's force has been set to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;
using TMPro;

public class PlayerCarStuff : MonoBehaviour
{
    public float maxDriveForce;
    public GameObject licensePlate, levelController, explosion;
    public Image healthBar;
    public float health = 100f;
    public float resistance = 2f;
    public TextMeshProUGUI pointsEarnedText;

    // Use this for initialization
    void Start()
    {
        // The plate is looked up by name only when the inspector leaves it empty. The health image
        // and the points text are always looked up by name and must exist in the scene.
        if(licensePlate == null)
        {
            licensePlate = GameObject.Find("LicensePlate");
        }
        healthBar = GameObject.Find("HealthImage").GetComponent<Image>();
        pointsEarnedText = GameObject.Find("EarnedPoints").GetComponent<TextMeshProUGUI>();
        // The points popup starts hidden; a pickup shows it, and it is not hidden again here.
        pointsEarnedText.transform.parent.gameObject.SetActive(false);
        // Caches the starting drive force, which the PickupFix branch uses to revive a car whose
        // force was zeroed.
        maxDriveForce = GetComponent<VehicleController>().maxDriveForce;


    }

    void OnCollisionEnter(Collision col)
    {
        // Hits with the detached plate are ignored.
        if (col.gameObject.tag != "LicensePlate")
        {
            // Health is checked before this hit's damage is taken. The hit that drops health to
            // zero only lowers it, and the next collision of any speed destroys the car.
            // The interstitial is requested again on every later collision.
            if (health <= 0)
            {
                health = 0;
                if (explosion != null)
                    explosion.SetActive(true);
                GetComponent<VehicleController>().maxDriveForce = 0;
                levelController.GetComponent<LevelControllerScript>().showInterstitial();
            }
            else if (col.relativeVelocity.magnitude > 5)
            {
                // Damage is the relative speed divided by resistance, floored at 0. Example: speed
                // 12 with resistance 2 removes 6 health. Hits at 5 or less do no damage.
                health = Mathf.Max(health - col.relativeVelocity.magnitude / resistance, 0);
                // The plate comes off on the first damaging hit while its own trigger reports
                // contact. It gets a Rigidbody, is unparented, its collider is made solid and
                // shrunk, and the reference is cleared so this happens only once.
                if (licensePlate != null && licensePlate.GetComponent<licensePlateScript>().enteredCollider == true)
                {
                    licensePlate.AddComponent<Rigidbody>();
                    licensePlate.transform.parent = null;
                    licensePlate.GetComponent<BoxCollider>().isTrigger = false;
                    licensePlate.GetComponent<BoxCollider>().size = new Vector3(0.0005f, 0.0077f, 0.002f);
                    licensePlate = null;
                }
            }

            // The bar width equals health, so full health is 100 units wide at a fixed height of
            // 14.5.
            healthBar.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(health, 14.5f);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Each pickup type hides the parent of the touched object and adds its value to the finish
        // line's additionalPoints: 100 for a coin, 250 for coins, 500 for a chest.
        if (col.tag == "PickupCoin")
        {
            levelController.GetComponent<LevelControllerScript>().caching.Play();
            col.gameObject.transform.parent.gameObject.SetActive(false);
            levelController.GetComponent<LevelControllerScript>().levelFinishline.GetComponent<levelFinished>().additionalPoints += 100;
            if (SplashScreen.showPickupAnim == 1)
            {
                pointsEarnedText.transform.parent.gameObject.SetActive(true);
                pointsEarnedText.text = "+100";
            }
        }

        if (col.tag == "PickupCoins")
        {
            levelController.GetComponent<LevelControllerScript>().caching.Play();
            col.gameObject.transform.parent.gameObject.SetActive(false);
            levelController.GetComponent<LevelControllerScript>().levelFinishline.GetComponent<levelFinished>().additionalPoints += 250;
            if (SplashScreen.showPickupAnim == 1)
            {
                pointsEarnedText.transform.parent.gameObject.SetActive(true);
                pointsEarnedText.text = "+250";
            }
        }
        if (col.tag == "PickupChest")
        {
            levelController.GetComponent<LevelControllerScript>().caching.Play();
            col.gameObject.transform.parent.gameObject.SetActive(false);
            levelController.GetComponent<LevelControllerScript>().levelFinishline.GetComponent<levelFinished>().additionalPoints += 500;
            if (SplashScreen.showPickupAnim == 1)
            {
                pointsEarnedText.transform.parent.gameObject.SetActive(true);
                pointsEarnedText.text = "+500";
            }
        }

        if (col.tag == "PickupFix")
        {
            // Only a damaged car uses a fix pickup. Health of 50 or more goes straight to 100, and
            // lower health gains 50. Example: 30 becomes 80, and 70 becomes 100.
            if (health < 100)
            {
                if (health >= 50)
                {
                    health = 100;
                    healthBar.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(health, 14.5f);
                }
                else
                {
                    health += 50;
                    healthBar.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(health, 14.5f);

                }
                col.gameObject.transform.parent.gameObject.SetActive(false);
                levelController.GetComponent<LevelControllerScript>().airWrench.Play();
                GetComponent<VehicleDamage>().Repair();
                // Restores the cached force only when a destroyed car had its force zeroed.
                if(GetComponent<VehicleController>().maxDriveForce == 0)
                {
                    GetComponent<VehicleController>().maxDriveForce = maxDriveForce;
                }

            }
        }
        // Respawns the selected car, not necessarily this object, at the third child of the
        // checkpoint before latestCheckpoint, or at checkpoint 0 when none has been reached. The
        // respawn point is offset by (10, -4.5, 0) in world space and turned 90 degrees about Y.
        if(col.tag == "Water")
        {
            col.gameObject.GetComponent<AudioSource>().Play();
            if (levelController.GetComponent<Laps>().latestCheckpoint > 0)
            {
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.position = levelController.GetComponent<Laps>().checkPointArray[levelController.GetComponent<Laps>().latestCheckpoint - 1].GetChild(2).transform.position + new Vector3(10, -4.5f, 0);
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.rotation = levelController.GetComponent<Laps>().checkPointArray[levelController.GetComponent<Laps>().latestCheckpoint - 1].GetChild(2).transform.rotation;
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.Rotate(new Vector3(0, 90, 0));
            }
            else
            {
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.position = levelController.GetComponent<Laps>().checkPointArray[0].GetChild(2).transform.position + new Vector3(10, -4.5f, 0);
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.rotation = levelController.GetComponent<Laps>().checkPointArray[0].GetChild(2).transform.rotation;
                levelController.GetComponent<LevelControllerScript>().selectedCar.transform.Rotate(new Vector3(0, 90, 0));
            }
            // Zeroing both velocities and putting the body to sleep stops the car carrying
            // momentum into the respawn.
            levelController.GetComponent<LevelControllerScript>().selectedCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
            levelController.GetComponent<LevelControllerScript>().selectedCar.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            levelController.GetComponent<LevelControllerScript>().selectedCar.GetComponent<Rigidbody>().Sleep();
        }
    }

}
