using UnityEngine;

/// <summary>
/// Moves its object by the Thrust and Steering that GUIDEdrive sets, each from -1 to 1.
/// </summary>
public class GOdrive : MonoBehaviour
{
    public float Thrust;
    public float Steering;

    float moveSpeed = 10f;
    float turnSpeed = 90f;

    void FixedUpdate()
    {
        transform.position += transform.forward * Thrust * moveSpeed * Time.deltaTime;
        transform.Rotate(0f, Steering * turnSpeed * Time.deltaTime, 0f);
    }
}
