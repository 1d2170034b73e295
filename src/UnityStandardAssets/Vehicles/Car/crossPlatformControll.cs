/*
 * Drives a CarController from one of three input sources chosen once in Start: keyboard axes on
 * Windows, on-screen controls when platformControlls is 1, or tilt steering otherwise. The same
 * vertical value is passed as both accel and footbrake, and the handbrake is 0.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof(CarController))]
    public class crossPlatformControll : MonoBehaviour
    {
        private CarController m_Car;
        int plat;
        
        private void Awake()
        {
            m_Car = GetComponent<CarController>();

        }

        void Start()
        {
            // The Windows checks come first, so on Windows the mobile setting is ignored.
            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                plat = 0;
            }
            else if (SplashScreen.platformControlls == 1)
            {
                plat = 1;
            }
            else
                plat = 2;
        }

        private void FixedUpdate()
        {
            switch (plat)
            {
                case 0:
                    float h = Input.GetAxis("Horizontal");
                    float v = Input.GetAxis("Vertical");
                    m_Car.Move(h, v, v, 0f);
                    break;
                case 1:
                    h = MobileControl.horizontalMovement;
                    v = MobileControl.verticalMovement;
                    m_Car.Move(h, v, v, 0f);
                    break;
                // Tilt mode steers with the device's sideways acceleration but takes throttle from
                // the on-screen control.
                case 2:
                    h = Input.acceleration.x;
                    v = MobileControl.verticalMovement;
                    m_Car.Move(h, v, v, 0f);
                    break;
            }

        }
    }
}
