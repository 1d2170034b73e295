/*
 * Closes the level purchase prompt by hiding its buy and cancel buttons, leaving points and unlock
 * state untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class cancelBuy : MonoBehaviour
{
    public Button buyLevel;
    public Button cancelBuying;

    // Use this for initialization
    void Start()
    {

    }

    public void canselBuyingLevel()
    {
        buyLevel.gameObject.SetActive(false);
        cancelBuying.gameObject.SetActive(false);
    }
}
