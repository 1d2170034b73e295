using UnityEngine;

/// <summary>
/// The player's lap state on LEVEL_CONTROLLER. The statics are what CheckpointScript, levelTimer,
/// levelFinished and LevelControllerScript read; they outlive a scene, so Start resets them.
/// </summary>
public class Laps : MonoBehaviour
{
    public Transform[] checkPointArray;
    public int allLaps;
    public int latestCheckpoint;

    public static Transform[] checkpointA;
    public static int currentCheckpoint, currentLap, playerCp;

    void Start()
    {
        currentCheckpoint = 0;
        currentLap = 0;
        playerCp = 0;
        checkpointA = checkPointArray;
        // The lap count chosen in the menu (levelInfoScript), 2 when nothing is saved.
        allLaps = PlayerPrefs.GetInt("numOfLaps", 2);
    }

    void Update()
    {
        checkpointA = checkPointArray;
        latestCheckpoint = currentCheckpoint;
    }
}
