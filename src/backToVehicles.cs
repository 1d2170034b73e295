/*
 * Re-enables the menu camera's rotateCamera and resets its rotationLocation to 0.
 */
using UnityEngine;

public class backToVehicles : MonoBehaviour
{
    public Camera cam;

    void Start()
    {

    }

    public void backToVeh()
    {
        cam.GetComponent<rotateCamera>().enabled = true;
        cam.GetComponent<rotateCamera>().rotationLocation = 0;
    }
}
