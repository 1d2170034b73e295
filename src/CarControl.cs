using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;    

/// <summary>
/// Touch-button driving. Each button's pointer events set a flag, and Update turns the flags into
/// wheel values every frame.
/// </summary>
public class CarControl : MonoBehaviour 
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
        // Logged because holding gas and a steering button together needs more than one touch
        // tracked.
        bool multiTouch = Input.multiTouchEnabled;
        print("MultiTouchSupport : " + multiTouch);
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters: gas writes front motor torque first, and brake then overwrites it, so
        // brake wins when both are held.
        buttonState();
        buttonStateBrake();
        // Left writes -45 or 0 every frame, then right overwrites it with 45, so right wins when
        // both are held.
        buttonStateLeft();
        buttonStateRight();
    }

//Non mobile input//
    public void transformWheel()
    {
        //right turn//
        if(Input.GetKey(KeyCode.D))
        {
        // steerAngle is in degrees, and only the front wheels steer.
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
            // Reverse gets less torque than forward (1550 against 2550). Only the front wheels are
            // driven.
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
            // With no key held, motor and brake torque on all four wheels go to zero.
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

//Mobile Input//
    public void pressed(BaseEventData eventData)     //when the button is pressed
    {
        // Only records the state; torque is applied in Update, so the car keeps driving as long as
        // the flag stays set.
        buttonHeld = true;
    }

    public void notPressed(BaseEventData eventData) //when button is not pressed
    {
        buttonHeld = false;
    }
    //method for when button is pressed or nor used in update with an if statement
    public void buttonState()
    {
        if (buttonHeld == true)
        {
            print("GAS ON"); // to test button works or not

            WheelFL.motorTorque = 2550;
            WheelFR.motorTorque = 2550;
        }
        else
        {
            print("GAS OFF"); // to test button works or not

            // Gas off clears brake torque too, on every frame the button is not held.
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

    //braking//
    public void pressedBrake(BaseEventData eventData)     //when the button is pressed
    {
        buttonHeldBrake = true;
    }
    public void notPressedBrake(BaseEventData eventData) //when button is not pressed
    {
        buttonHeldBrake = false;
    }
    //method for when button is pressed or nor used in update with an if statement
    public void buttonStateBrake()
    {
        if (buttonHeldBrake == true)
        {
            print("Brake ON"); // to test button works or not

            // Braking reverses the front motor torque rather than setting brakeTorque.
            WheelFL.motorTorque = -2550;
            WheelFR.motorTorque = -2550;
        }
    }



    //STEERING//
    public void pressedLeft(BaseEventData eventData)     //when the button is pressed
    {
        heldLeft = true;
    }

    public void notPressedLeft(BaseEventData eventData) //when button is not pressed
    {
        heldLeft = false;
    }
    //method for when button is pressed or nor used in update with an if statement
    public void buttonStateLeft()
    {
        if (heldLeft == true)
        {
            print("LEFT"); // to test button works or not

            WheelFL.steerAngle = -45;
            WheelFR.steerAngle = -45; 
        }
        else
        {
            WheelFL.steerAngle = 0;
            WheelFR.steerAngle = 0; 
        }
    }

    public void pressedRight(BaseEventData eventData)     //when the button is pressed
    {
        heldRight = true;
    }

    public void notPressedRight(BaseEventData eventData) //when button is not pressed
    {
        heldRight = false;
    }
    //method for when button is pressed or nor used in update with an if statement
    public void buttonStateRight()
    {
        if (heldRight == true)
        {
            print("RIGHT"); // to test button works or not

            WheelFL.steerAngle = 45;
            WheelFR.steerAngle = 45; 
        }
    }

}
