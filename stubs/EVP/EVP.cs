// Stand-in for Edy's Vehicle Physics: the vehicle's settings and wheels as state; no simulation.
using System;
using UnityEngine;

namespace EVP
{
    [Serializable]
    public class Wheel
    {
        public WheelCollider wheelCollider;
    }

    public class VehicleController : MonoBehaviour
    {
        public float maxDriveForce = 2000f;
        public float aeroDownforce = 1f;
        public Wheel[] wheels = new Wheel[0];
    }

    public class VehicleStandardInput : MonoBehaviour
    {
    }

    public class VehicleDamage : MonoBehaviour
    {
        /// <summary>
        /// In this stub Repair only logs; in EVP it restores the damaged vehicle.
        /// </summary>
        public void Repair()
        {
            Debug.Log("VehicleDamage: " + gameObject.name + " repaired");
        }
    }

    public class VehicleCameraController : MonoBehaviour
    {
        public enum Mode { SmoothFollow, MouseOrbit, FixedTo }

        public Mode mode = Mode.SmoothFollow;

        public void NextCameraMode()
        {
            mode = (Mode)(((int)mode + 1) % 3);
            Debug.Log("VehicleCameraController: " + mode);
        }
    }
}
