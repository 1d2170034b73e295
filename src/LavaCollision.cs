using UnityEngine;

public class LavaCollision : MonoBehaviour
{
    public GameObject respawnPoint;
    public Camera cam;

	// Use this for initialization
	void Start ()
    {
	
	}

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            // Moves the root so the whole vehicle teleports when any Player-tagged collider
            // enters, and stops it there.
            other.transform.root.transform.position = respawnPoint.transform.position;
            other.transform.root.transform.rotation = respawnPoint.transform.rotation;
            other.transform.root.GetComponent<Rigidbody>().velocity = Vector3.zero;
            other.transform.root.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        }
    }
   
}
