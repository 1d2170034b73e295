/*
 * Each frame copies the Vertical and Horizontal input axes into Thrust and Steering on the GOdrive
 * next to it.
 */
using UnityEngine;

[RequireComponent (typeof(GOdrive))]

public class GUIDEdrive : MonoBehaviour {
    GOdrive vechileGUIDE;

    void Start() {
		vechileGUIDE = GetComponent<GOdrive>();
	}

    void Update () {
        vechileGUIDE.Thrust = Input.GetAxis("Vertical");
        vechileGUIDE.Steering =  Input.GetAxis("Horizontal");
    }
}
