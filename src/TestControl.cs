/*
 * Applies drive, brake and steering to four wheel colliders each physics step and spins the wheel
 * meshes each frame. Start picks the input source once: the Windows editor or player uses the
 * standard input axes, and any other platform uses MobileControl's static fields. FixedUpdate
 * scales maxMotorTorque by the vertical input on the wheels chosen by driveTypeFwdRwdAwd. It
 * brakes when reverse is asked while still rolling forward, and narrows the steer angle as speed
 * rises.
 */
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine;

public class TestControl : MonoBehaviour
{
    public float maxMotorTorque = 1800f;

    /// <summary>
    /// Fixed brake torques for the front and rear colliders, used when reverse is pressed while
    /// rolling forward.
    /// </summary>
    public int frontBrakeVelocity = 12000;
    public int rearBrakeVelocity = 8000;

    /// <summary>
    /// Speed, in rigidbody velocity units, at or above which steering stays at its narrowest angle.
    /// </summary>
    public float highestSpeed = 150f;

    public float lowSpeedSteerAngle = 10f;
    public float highSpeedSteerAngle = 1f;

    /// <summary>
    /// 1 drives the front wheels, 2 the rear and 3 all four; any other value sets no motor torque.
    /// </summary>
    public int driveTypeFwdRwdAwd = 1;

    public WheelCollider WheelFL;
    public WheelCollider WheelFR;
    public WheelCollider WheelRR;
    public WheelCollider WheelRL;

    public GameObject Vehicle;
    public Rigidbody rb;
    public Vector3 com;

    //Testing for the wheels to spin anbd doing it right
    public Transform wheelFLTrans;
    public Transform wheelFRTrans;
    public Transform wheelRLTrans;
    public Transform wheelRRTrans;



    // 0 = windows 1 = mobile
    private int plat;
    // Start is called before the first frame update
    void Start()
    {
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            plat = 0;
        }
        else
        {
            plat = 1;
        }
        rb = Vehicle.GetComponent<Rigidbody>();
        // The centre of mass is set from com, in the rigidbody's local space, before any physics
        // step.
        rb.centerOfMass = com;
    }


    void FixedUpdate()
    {
        //mobile//
        if(plat == 1)
        {
            // Mobile input is only -1, 0 or 1, so torque is full forward, none or full reverse.
            // Wheels outside the chosen drive type keep their last torque.
            switch (driveTypeFwdRwdAwd) {
            case 1:
                WheelFR.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                WheelFL.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                break;
            case 2:
                WheelRR.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                WheelRL.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                break;
            case 3:
                WheelFR.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                WheelFL.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                WheelRR.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                WheelRL.motorTorque = maxMotorTorque * MobileControl.verticalMovement;
                break;
            }

            //mobile stearing//
            float speedFactor = rb.velocity.magnitude / highestSpeed;
            // Lerp clamps its factor to 0..1. At speed 75 with highestSpeed 150 this gives 10 + (1
            // − 10) × 0.5 = 5.5 degrees.
            float steerAngleCalculation = Mathf.Lerp(lowSpeedSteerAngle, highSpeedSteerAngle, speedFactor); //calculate angle value

            //if braking while moving forward
            if(MobileControl.verticalMovement < 0 && rb.transform.InverseTransformDirection(rb.velocity).z >= 0)
            {
                // Reverse input with zero or forward local velocity brakes all four wheels. Once
                // the car rolls backward, the brakes release and the negative motor torque drives
                // it in reverse.
                WheelFR.brakeTorque = frontBrakeVelocity;
                WheelFL.brakeTorque = frontBrakeVelocity;
                WheelRR.brakeTorque = rearBrakeVelocity;
                WheelRL.brakeTorque = rearBrakeVelocity;
            }
            else
            {
                WheelFR.brakeTorque = 0;
                WheelFL.brakeTorque = 0;
                WheelRR.brakeTorque = 0;
                WheelRL.brakeTorque = 0;
            }

            // The angle is tripled and signed by the steer input, so 5.5 × 3 × 1 gives 16.5
            // degrees; standing still, a full left press gives −30.
            steerAngleCalculation *= 3 * MobileControl.horizontalMovement;

            WheelFL.steerAngle = steerAngleCalculation;
            WheelFR.steerAngle = steerAngleCalculation;
        
        }
        //pc
        else
        {
            // Repeats the mobile logic using Input.GetAxis, whose values can fall between -1 and 1
            // and so give partial torque and steering.
            switch (driveTypeFwdRwdAwd) {
            case 1:
                WheelFR.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                WheelFL.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                break;
            case 2:
                WheelRR.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                WheelRL.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                break;
            case 3:
                WheelFR.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                WheelFL.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                WheelRR.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                WheelRL.motorTorque = maxMotorTorque * Input.GetAxis("Vertical");
                break;
            }

            //windows version stearing//
            float speedFactor = rb.velocity.magnitude / highestSpeed;
            float steerAngleCalculation = Mathf.Lerp(lowSpeedSteerAngle, highSpeedSteerAngle, speedFactor); //calculate angle value

            //if braking while moving forward
            if(Input.GetAxis("Vertical") < 0 && rb.transform.InverseTransformDirection(rb.velocity).z >= 0)
            {
                WheelFR.brakeTorque = frontBrakeVelocity;
                WheelFL.brakeTorque = frontBrakeVelocity;
                WheelRR.brakeTorque = rearBrakeVelocity;
                WheelRL.brakeTorque = rearBrakeVelocity;
            }
            else
            {
                WheelFR.brakeTorque = 0;
                WheelFL.brakeTorque = 0;
                WheelRR.brakeTorque = 0;
                WheelRL.brakeTorque = 0;
            }

            steerAngleCalculation *= 3 * Input.GetAxis("Horizontal");

            WheelFL.steerAngle = steerAngleCalculation;
            WheelFR.steerAngle = steerAngleCalculation;        
        }
    }
    
    //Testing wheels before//
    public void Update()
    {
            // rpm / 60 × 360 gives degrees per second, and × deltaTime gives this frame's spin;
            // 120 rpm at 0.02 s rotates 14.4 degrees.
            wheelFLTrans.Rotate(WheelFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
            wheelFRTrans.Rotate(WheelFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
            wheelRLTrans.Rotate(WheelRL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
            wheelRRTrans.Rotate(WheelRR.rpm / 60 * 360 * Time.deltaTime, 0, 0);

            // Only the front meshes follow the steer angle; y is the steer angle minus the current
            // z angle, and x and z stay as they are.
            wheelFLTrans.localEulerAngles = new Vector3(wheelFLTrans.localEulerAngles.x, WheelFL.steerAngle - wheelFLTrans.localEulerAngles.z, wheelFLTrans.localEulerAngles.z);
            wheelFRTrans.localEulerAngles = new Vector3(wheelFRTrans.localEulerAngles.x, WheelFR.steerAngle - wheelFRTrans.localEulerAngles.z, wheelFRTrans.localEulerAngles.z);
    }
}
