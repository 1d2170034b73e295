using UnityEngine;

public class ExitButton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void quitGame()
    {
        Application.Quit();
    }
}
