/*
 * Cycles the currently selected car's camera to its next mode, finding the level controller by
 * name if none is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;

public class ChangeCameraScript : MonoBehaviour
{
    public GameObject levelController;
    // Use this for initialization
    void Start()
    {
        if (levelController == null)
        {
            levelController = GameObject.Find("LEVEL_CONTROLLER");
        }
        
    }

    public void ChangeCam()
    {
        // The selected car's first child must carry the VehicleCameraController.
        levelController.GetComponent<LevelControllerScript>().selectedCar.transform.GetChild(0).GetComponent<VehicleCameraController>().NextCameraMode();

    }

}
