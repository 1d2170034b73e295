using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Closing the leaderboard panel returns to level selection; the selection menu is shown before
/// this object deactivates itself.
/// </summary>
public class leaderboardsMenu : MonoBehaviour
{
    public TextMeshProUGUI levelName;
    public GameObject levelSelectionMenu;
    // Start is called before the first frame update
    void Start()
    {
    }

    public void hideLeaderboards()
    {
        levelSelectionMenu.SetActive(true);
        gameObject.SetActive(false);
    }
}
