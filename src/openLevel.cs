/*
 * Handles one level button. Start reads from PlayerPrefs whether the level is bought and hides the
 * lock visuals if it is. openSelectedLevel fills the shared level info panel and enables its first
 * child button for owned or first levels; otherwise it wires the unlock button's BuyLevel with
 * this level's data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class openLevel : MonoBehaviour
{
    public Canvas loadingCanvas;
    public GameObject textCanvas;
    public GameObject padlock;
    public GameObject lockedImage;
    public GameObject levelCostText;
    public GameObject menuController;
    public GameObject unlockButton;
    public GameObject cancelButton;
    public int levelOne;
    public int isBought;
    public GameObject levelInfo;
    public string levelName = string.Empty;
    public int levelCost = 5000;

    private void Start()
    {
        menuController = GameObject.Find("MENU_CONTROLLER");

        // The key is built from levelName; for example "A" gives levelAbought. A missing key reads
        // as 0, meaning not bought.
        isBought = PlayerPrefs.GetInt("level" + levelName + "bought", 0);

        if (levelOne != 1)
        {
            // Child order matters: index 0 is the lock image, 1 the padlock and 3 the cost text.
            // The first level skips this lookup.
            lockedImage = transform.GetChild(0).gameObject;
            padlock = transform.GetChild(1).gameObject;
            levelCostText = transform.GetChild(3).gameObject;
        }

        if (isBought == 1 && levelOne != 1)
        {
            lockedImage.gameObject.SetActive(false);
            padlock.gameObject.SetActive(false);
            levelCostText.gameObject.SetActive(false);
        }
    }

    public void openSelectedLevel()
    {
        if (isBought == 1 || levelOne == 1)
        {
            levelInfo.GetComponent<levelInfoScript>().levelName = levelName;
            levelInfo.GetComponent<levelInfoScript>().setLevelInfo();
            levelInfo.transform.GetChild(0).GetComponent<Button>().interactable = true;
            unlockButton.SetActive(false);
            cancelButton.SetActive(false);
        }
        else
        {
            levelInfo.GetComponent<levelInfoScript>().levelName = levelName;
            levelInfo.GetComponent<levelInfoScript>().setLevelInfo();
            levelInfo.transform.GetChild(0).GetComponent<Button>().interactable = false;
            unlockButton.SetActive(true);
            cancelButton.SetActive(true);
            // BuyLevel receives this button object together with the level's name and cost.
            unlockButton.GetComponent<BuyLevel>().levelButton = gameObject;
            unlockButton.GetComponent<BuyLevel>().levelName = levelName;
            unlockButton.GetComponent<BuyLevel>().levelCost = levelCost;
        }
    }
}
