using UnityEngine;

/// <summary>
/// Holds one AI car's lap progress, which the checkpoint triggers advance, and mirrors it into the
/// static Lap and curCheckpoint values every frame.
/// </summary>
public class LapsAI : MonoBehaviour
{
    public Transform[] checkPointArray;
    public Transform[] checkpointA;
    public int currentCheckpoint;
    public int aiCp;
    public int currentLap;
    public Vector3 startPos;

    public static int Lap, curCheckpoint;

    // Use this for initialization
    void Start()
    {
        startPos = transform.position;
        currentCheckpoint = 0;
        currentLap = 0;
    }


    // Update is called once per frame
    void Update()
    {
        // With several AI cars, the statics end up holding whichever instance updated last in the
        // frame.
        Lap = currentLap;
        // checkpointA is recopied from checkPointArray every frame, so the inspector array is the
        // one to edit.
        checkpointA = checkPointArray;
        curCheckpoint = currentCheckpoint;
    }
}
