/*
 * Counts race time in minutes and seconds while counting is 1 and shows it as mm:ss. On resetTimer
 * it compares the run with the level's saved best, then passes a new best to the finish line's
 * leaderboardsScript and stores it in PlayerPrefs.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class levelTimer : MonoBehaviour
{
    public TextMeshProUGUI timerText;
    public float minutes;
    public float seconds;
    public float finishedTime; //the milliseconds
    public int counting = 0;

    public string levelName = "Dunes";
    /// <summary>
    /// A default of 2500000 seconds means the first recorded run always counts as a best.
    /// </summary>
    public int bestTime = 2500000;

    void Start()
    {
        bestTime = PlayerPrefs.GetInt("bestTime" + levelName, 2500000);

        if (timerText == null)
        {
            timerText = GameObject.Find("TimerText").GetComponent<TextMeshProUGUI>();
        }

        timerText.text = string.Format("{0:00}:{1:00}", Mathf.Round(minutes), Mathf.Round(seconds));
    }

    private void FixedUpdate()
    {
        if (counting == 1)
        {
            // Once seconds reaches 59, the next tick rolls into a new minute. At 8:59 the timer
            // stops itself by clearing counting.
            if (seconds < 59)
            {
                seconds += Time.deltaTime;
            }
            else
            {
                if (minutes < 8)
                {
                    minutes++;
                    seconds = 0;
                }
                else
                {
                    counting = 0;
                }
            }
            timerText.text = string.Format("{0:00}:{1:00}", Mathf.Round(minutes), Mathf.Round(seconds));
        }
    }

    public void updateLeaderboard()
    {
    }

    public void resetTimer()
    {
        // Times are only checked after at least one lap; the clock returns to 00:00 either way.
        if (Laps.currentLap > 0)
        {
            finishedTime = ((minutes * 60) + seconds) * 1000;
            // Example: 1 min 15.5 s gives 75500 ms, which beats a best of 80. The (int) cast binds
            // before the division, so 75 is stored.
            if (bestTime > finishedTime / 1000)
            {
                // A run of 20 ms or less is not saved and sets the cheated flag instead.
                if (finishedTime > 20)
                {
                    bestTime = (int)finishedTime / 1000;
                    //submitting to GooglePlay                

                    GetComponent<LevelControllerScript>().levelFinishline.GetComponent<leaderboardsScript>().best = (int)finishedTime;

                    GetComponent<LevelControllerScript>().levelFinishline.GetComponent<leaderboardsScript>().reportScore();

                    // The leaderboard receives milliseconds, while PlayerPrefs stores whole seconds.
                    PlayerPrefs.SetInt("bestTime" + levelName, bestTime);
                    print("New best time in seconds: " + bestTime);

                    GetComponent<LevelControllerScript>().selectedCar.GetComponent<PlayerCarStuff>().pointsEarnedText.transform.parent.gameObject.SetActive(true);
                    GetComponent<LevelControllerScript>().selectedCar.GetComponent<PlayerCarStuff>().pointsEarnedText.text = "NEW BEST TIME";
                }
                else
                {
                    PlayerPrefs.SetInt("cheated", 1);
                    print("cheated");
                }
            }
        }
        minutes = 0;
        seconds = 0;
    }
}
