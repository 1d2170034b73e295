/*
 * Advances lap and checkpoint counters when a car drives through this checkpoint trigger. The
 * player's progress lives in the static Laps fields, and each AI car's progress lives in the
 * LapsAI component on its entry in AICars. A crossing counts only if this checkpoint is the one
 * the car is expected to reach next. The expected index wraps to 0 after the last checkpoint, and
 * the lap count rises when checkpoint 0 is crossed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckpointScript : MonoBehaviour
{
    public Transform[] AICars;
    public AudioClip checkPointSound;

    AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        // Checkpoint sounds follow the saved "otherVol" setting, defaulting to half volume.
        audioSource.volume = PlayerPrefs.GetFloat(("otherVol"), 0.5f);

    }

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // Compares this transform with the player's expected checkpoint, so driving through
        // checkpoints out of order or backwards changes nothing.
        if (other.CompareTag("Player") && transform == Laps.checkpointA[Laps.currentCheckpoint].transform)
        {

            // With 4 checkpoints, indices 0 to 2 take this branch and index 3 takes the wrap
            // branch below.
            if (Laps.currentCheckpoint + 1 < Laps.checkpointA.Length)
            {

                // Crossing checkpoint 0 starts a lap. playerCp is set to 0 and then raised to 1
                // below, so it counts the checkpoints passed in the current lap.
                if (Laps.currentCheckpoint == 0)
                {

                    // The checkpoint's grandparent must hold both levelTimer and
                    // LevelControllerScript. The timer is switched on and reset at every lap
                    // start, and the pickups are re-enabled.
                    transform.parent.parent.GetComponent<levelTimer>().counting = 1;
                    transform.parent.parent.GetComponent<levelTimer>().resetTimer();
                    Laps.currentLap++;
                    Laps.playerCp = 0;
                    transform.parent.parent.GetComponent<LevelControllerScript>().enableAllPickups();




                }
                Laps.playerCp++;
                Laps.currentCheckpoint++;

            }
            else
            {
                // The last checkpoint wraps the index to 0 without raising the lap. The lap rises
                // when checkpoint 0 is crossed next. Example with 4 checkpoints: crossing 3 makes
                // playerCp 4, and then crossing 0 makes it 1 and raises currentLap. With only one
                // checkpoint this branch is always taken, so the lap never rises.
                Laps.playerCp++;
                Laps.currentCheckpoint = 0;
               

            }

            audioSource.PlayOneShot(checkPointSound);


        }
        // Scene build index 7 uses a separate tag set with two AI cars; every other scene uses
        // five. The AICars order must match the tag order below.
        if (SceneManager.GetActiveScene().buildIndex != 7)
        {
            if (other.CompareTag("RangerAI"))
            {

                // Same rule as for the player, applied to the AI car's own LapsAI state. aiCp
                // counts that car's checkpoints in its current lap.
                if (transform == AICars[0].GetComponent<LapsAI>().checkpointA[AICars[0].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[0].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[0].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        // AI lap starts do not touch the timer or the pickups.
                        if (AICars[0].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[0].GetComponent<LapsAI>().currentLap++;
                            AICars[0].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[0].GetComponent<LapsAI>().aiCp++;
                        AICars[0].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[0].GetComponent<LapsAI>().aiCp++;
                        AICars[0].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }
            
            else if (other.CompareTag("BajaAI"))
            {

                if (transform == AICars[1].GetComponent<LapsAI>().checkpointA[AICars[1].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[1].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[1].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[1].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[1].GetComponent<LapsAI>().currentLap++;
                            AICars[1].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[1].GetComponent<LapsAI>().aiCp++;
                        AICars[1].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[1].GetComponent<LapsAI>().aiCp++;
                        AICars[1].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }

            else if (other.CompareTag("LandRoverAI"))
            {

                if (transform == AICars[2].GetComponent<LapsAI>().checkpointA[AICars[2].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[2].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[2].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[2].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[2].GetComponent<LapsAI>().currentLap++;
                            AICars[2].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[2].GetComponent<LapsAI>().aiCp++;
                        AICars[2].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[2].GetComponent<LapsAI>().aiCp++;
                        AICars[2].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }

            else if (other.CompareTag("RallyOneAI"))
            {

                if (transform == AICars[3].GetComponent<LapsAI>().checkpointA[AICars[3].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[3].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[3].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[3].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[3].GetComponent<LapsAI>().currentLap++;
                            AICars[3].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[3].GetComponent<LapsAI>().aiCp++;
                        AICars[3].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[3].GetComponent<LapsAI>().aiCp++;
                        AICars[3].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }

            else if (other.CompareTag("RallyTwoAI"))
            {

                if (transform == AICars[4].GetComponent<LapsAI>().checkpointA[AICars[4].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[4].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[4].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[4].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[4].GetComponent<LapsAI>().currentLap++;
                            AICars[4].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[4].GetComponent<LapsAI>().aiCp++;
                        AICars[4].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[4].GetComponent<LapsAI>().aiCp++;
                        AICars[4].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }

        }
       else if (SceneManager.GetActiveScene().buildIndex == 7)
        {
            // Here AICars[0] and AICars[1] are monster trucks instead of the rally field used in
            // other scenes.
            if (other.CompareTag("MonsterTruckOneAI"))
            {

                if (transform == AICars[0].GetComponent<LapsAI>().checkpointA[AICars[0].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[0].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[0].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[0].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[0].GetComponent<LapsAI>().currentLap++;
                            AICars[0].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[0].GetComponent<LapsAI>().aiCp++;
                        AICars[0].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[0].GetComponent<LapsAI>().aiCp++;
                        AICars[0].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }
            else if (other.CompareTag("MonsterTruckTwoAI"))
            {

                if (transform == AICars[1].GetComponent<LapsAI>().checkpointA[AICars[1].GetComponent<LapsAI>().currentCheckpoint].transform)
                {
                    if (AICars[1].GetComponent<LapsAI>().currentCheckpoint + 1 < AICars[1].GetComponent<LapsAI>().checkpointA.Length)
                    {
                        if (AICars[1].GetComponent<LapsAI>().currentCheckpoint == 0)
                        {
                            AICars[1].GetComponent<LapsAI>().currentLap++;
                            AICars[1].GetComponent<LapsAI>().aiCp = 0;
                        }

                        AICars[1].GetComponent<LapsAI>().aiCp++;
                        AICars[1].GetComponent<LapsAI>().currentCheckpoint++;
                    }
                    else
                    {
                        AICars[1].GetComponent<LapsAI>().aiCp++;
                        AICars[1].GetComponent<LapsAI>().currentCheckpoint = 0;
                    }
                }
            }
        }
       

    }
}
