/*
 * Drives one level's info panel in the menu: it shows the saved best time and lap count, starts
 * the level's scene and posts saved best times to Google Play Games leaderboards. The lap count is
 * shared by all levels under numOfLaps. Best times are keyed by bestTime followed by a level name,
 * and the panel treats 2500 as no time saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;
using GooglePlayGames;

public class levelInfoScript : MonoBehaviour
{

    public Button startLevelButton;
    public TextMeshProUGUI lapTimeText;
    public TextMeshProUGUI levelNameText;
    public TextMeshProUGUI numOfLapsText;
    public Canvas loadingCanvas;
    public GameObject menuController;
    public string levelName;
    public int bestTime;
    public int numOfLaps;
    public GameObject leaderboards;
    public string[] levelsNames;
    public string[] androidLeaderboard;
    public string[] iosLeaderboard;

    // Start is called before the first frame update
    void Start()
    {
        // The lap count defaults to 2; upLaps and downLaps keep it between 1 and 10.
        numOfLaps = PlayerPrefs.GetInt("numOfLaps", 2);
        numOfLapsText.text = numOfLaps.ToString();
        bestTime = PlayerPrefs.GetInt("bestTime" + levelName,2500);
        if (bestTime == 2500)
        {
            lapTimeText.text = "Best: -- : -- : --";
        }
        else
        {
            // The time is split by 3600, 60 and 60, so 125 shows as 00:02:05.
            lapTimeText.text = "Best: " + string.Format("{0:00}:{1:00}:{2:00}", bestTime / 3600, (bestTime / 60) % 60, bestTime % 60);
        }
    }

    public void setLevelInfo()
    {
        levelNameText.text = levelName;
        // SandRacer is shown as Dunes and its time is read under bestTimeDunes. The scene name is
        // then restored for startLevel.
        if (levelName == "SandRacer")
        {
            levelNameText.text = "Dunes";
            levelName = "Dunes";
            bestTime = PlayerPrefs.GetInt("bestTime" + levelName, 2500);
            levelName = "SandRacer";
        }
        else
        {
            bestTime = PlayerPrefs.GetInt("bestTime" + levelName, 2500);
        }

        if (bestTime == 2500)
        {
            lapTimeText.text = "Best: -- : -- : --";
        }
        else
        {
            lapTimeText.text = "Best: " + string.Format("{0:00}:{1:00}:{2:00}", bestTime / 3600, (bestTime / 60) % 60, bestTime % 60);
        }
    }



    public void startLevel()
    {
        menuController.GetComponent<MenuControllerScript>().destroyCanvases();

        loadingCanvas.enabled = true;

        // A panel named Dunes also loads the SandRacer scene.
        if(levelName == "Dunes")
        {
            SceneManager.LoadScene("SandRacer");
        }
        else
        {
            SceneManager.LoadScene(levelName);
        }

        // Any exception from hiding the banner is swallowed once the scene load has been
        // requested.
        try
        {
            musicPlay.bannerView.Hide();

        }
        catch
        {
 
        }

    }

    public void upLaps()
    {
        if(numOfLaps < 10)
        {
            numOfLaps = numOfLaps + 1;
            numOfLapsText.text = numOfLaps.ToString();
            PlayerPrefs.SetInt("numOfLaps", numOfLaps);
        }
    }

    public void downLaps()
    {
        if (numOfLaps > 1)
        {
            numOfLaps = numOfLaps - 1;
            numOfLapsText.text = numOfLaps.ToString();
            PlayerPrefs.SetInt("numOfLaps", numOfLaps);
        }
    }

    public void showHideLeaderboards()
    {
        PlayGamesPlatform.Activate();
        // Each level with a saved time below 2500000 reports that time multiplied by 1000 to the
        // leaderboard at the same index, so 125 is sent as 125000. The leaderboard UI opens
        // without checking whether sign-in succeeded.
        Social.localUser.Authenticate((bool success) =>
        {
            for(int i = 0; i < levelsNames.Length; i++)
            {
                int time = PlayerPrefs.GetInt("bestTime" + levelsNames[i], 2500000);
                if (time < 2500000)
                {
                    Social.ReportScore(time * 1000, androidLeaderboard[i], (bool logged) => { });
                }
                
            }
            Social.ShowLeaderboardUI();
        });
    }
}
