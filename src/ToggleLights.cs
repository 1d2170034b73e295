using UnityEngine;
public class ToggleLights : MonoBehaviour
{
    //setting up headlight
    public Light HeadlightRight;
    public Light HeadlightLeft;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Turning it off and on//
        if(Input.GetKeyDown(KeyCode.L))
        {
            // Each light flips its own state, so lights that start out of step stay out of step.
            HeadlightRight.enabled = !HeadlightRight.enabled;
            HeadlightLeft.enabled = !HeadlightLeft.enabled;
        }
    }
}
