/*
 * Drives a car from the keyboard, but only in the Windows editor or a Windows player. Each frame
 * Update calls applyTorque and then transformWheel. They read W/S and D/A and write motor torque,
 * brake torque and steer angle straight onto the wheel colliders. Only the two front wheels ever
 * get motor torque or steering.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;    

public class CarControlWindows : MonoBehaviour 
{
    //setting up wheelcollider to this script
    public WheelCollider WheelFL;
    public WheelCollider WheelFR;
    public WheelCollider WheelRR;
    public WheelCollider WheelRL;

    private bool buttonHeld;
    private bool buttonHeldBrake;
    private bool heldLeft;
    private bool heldRight;



    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // On any other platform neither method runs, so the colliders keep whatever values other
        // code gave them.
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
             applyTorque();
             transformWheel();  
        }

        

    }

    //Non mobile input//

    public void transformWheel()
    {
        //right turn//
        if(Input.GetKey(KeyCode.D))
        {
        // D is checked first, so holding D and A together steers right.
        WheelFL.steerAngle = 45;
        WheelFR.steerAngle = 45; 
        }
        //left turn// 
        else if(Input.GetKey(KeyCode.A))
        {
        WheelFL.steerAngle = -45;
        WheelFR.steerAngle = -45; 
        }
        else
        {
        WheelFL.steerAngle = 0;
        WheelFR.steerAngle = 0;
        }
    }

    public void applyTorque()
    {
        //forward//
        if(Input.GetKey(KeyCode.W))
        {
            // W wins over S, and forward torque of 2550 is stronger than the 1550 used for
            // reverse; neither branch touches brake torque.
            WheelFL.motorTorque = 2550;
            WheelFR.motorTorque = 2550;
        }
        else if(Input.GetKey(KeyCode.S))
        {
            WheelFL.motorTorque = -1550;
            WheelFR.motorTorque = -1550;
        }
        else
        {
            // With neither W nor S held, motor and brake torque are zeroed on all four wheels.
            WheelFL.motorTorque = 0;
            WheelFL.brakeTorque = 0;

            WheelFR.motorTorque = 0;
            WheelFR.brakeTorque = 0;

            WheelRL.motorTorque = 0;
            WheelRL.brakeTorque = 0;

            WheelRR.motorTorque = 0;
            WheelRR.brakeTorque = 0;
        }
    }
}
