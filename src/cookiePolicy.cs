/*
 * Leaves the cookie screen by re-enabling the camera's rotateCamera with toRotate 1 and
 * moveLocation 0, then hiding the cookie canvas.
 */
using UnityEngine;

public class cookiePolicy : MonoBehaviour {


    public GameObject cookieCanvas;
    public Camera cam;

    // Use this for initialization
    void Start () {
		
	}

    public void returnFromCookiesScreen()
    {
        cam.GetComponent<rotateCamera>().enabled = true;
        cam.GetComponent<rotateCamera>().toRotate = 1;
        cam.GetComponent<rotateCamera>().moveLocation = 0;
        cookieCanvas.gameObject.SetActive(false);
    }
}
