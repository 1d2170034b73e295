/*
 * Handles buying a locked level with points. When the shared point total covers the cost, it
 * deducts the cost, saves the purchase and the new balance, and unlocks the level button's
 * openLevel component.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyLevel : MonoBehaviour
{
    public int level;
    public int levelCost;
    public Image levelLockBG;
    public Image padlockLevel;
    public Text money;
    public Button buyLevel;
    public Button cancelBuying;
    public GameObject levelButton;
    public string levelName = string.Empty;

    // Use this for initialization
    void Start()
    {
    }

    public void toBuy()
    {
        // An equal balance is enough. With too few points nothing happens and the buttons stay
        // shown. Example: 300 points and a cost of 250 leave 50.
        if (SplashScreen.globalPoints >= levelCost)
        {
            SplashScreen.globalPoints -= levelCost;
            money.text = "Points: " + SplashScreen.globalPoints;
            PlayerPrefs.SetInt("level" + levelName + "bought", 1);
            ZPlayerPrefs.SetInt("MONEY", SplashScreen.globalPoints);
            SplashScreen.canStart = 1;
            buyLevel.gameObject.SetActive(false);
            cancelBuying.gameObject.SetActive(false);

            levelButton.GetComponent<openLevel>().isBought = 1;
            levelButton.GetComponent<openLevel>().padlock.SetActive(false);
            levelButton.GetComponent<openLevel>().levelCostText.SetActive(false);
            levelButton.GetComponent<openLevel>().lockedImage.SetActive(false);
        }
    }
}
