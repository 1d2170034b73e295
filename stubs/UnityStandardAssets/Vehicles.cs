// Stand-in for Unity's Standard Assets cross-platform input and car scripts: virtual axes, and a
// car controller that puts steering, drive and brake on its wheel colliders.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }
    }
}

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public WheelCollider[] m_WheelColliders = new WheelCollider[4];
        public float maxSteerAngle = 25f;
        public float fullTorqueOverAllWheels = 2500f;
        public float brakeTorque = 20000f;

        /// <summary>
        /// Front wheels steer; every wheel gets a quarter of the drive; a negative footbrake brakes.
        /// </summary>
        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            steering = Mathf.Clamp(steering, -1f, 1f);
            accel = Mathf.Clamp(accel, 0f, 1f);
            footbrake = Mathf.Clamp(-footbrake, 0f, 1f);
            m_WheelColliders[0].steerAngle = steering * maxSteerAngle;
            m_WheelColliders[1].steerAngle = steering * maxSteerAngle;
            foreach (WheelCollider wheel in m_WheelColliders)
            {
                wheel.motorTorque = accel * fullTorqueOverAllWheels / 4f;
                wheel.brakeTorque = footbrake * brakeTorque;
            }
        }
    }

    public class CarAudio : MonoBehaviour
    {
        public GameObject playerCar;
    }

    public class CarAIControl : MonoBehaviour
    {
    }
}
