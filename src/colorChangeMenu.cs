/*
 * Forwards the menu's color up and down buttons to the changeVisualsScript on the selected
 * vehicle, which steps to the next or previous color.
 */
using UnityEngine;

public class colorChangeMenu : MonoBehaviour
{
    public GameObject selectedVehicle;

    // Use this for initialization
    void Start()
    {
    }

    public void upColor()
    {
        selectedVehicle.GetComponent<changeVisualsScript>().nextColor();
    }

    public void downColor()
    {
        selectedVehicle.GetComponent<changeVisualsScript>().previousColor();
    }
}
