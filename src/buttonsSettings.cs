/*
 * Lets the player rebind one control. changeKey starts listening, and Update takes the next key
 * press and asks the shared checkForDuplicateKeys object whether any label already shows that key.
 * It then either saves the key to PlayerPrefs under keyFunction or restores the old label.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class buttonsSettings : MonoBehaviour {

    public string keyFunction;
    public string assignedKey;
    public Text keyText;
    bool toChangeKey;
    public GameObject allKeysComparer;

    // Use this for initialization
    void Start()
    {
        // The inspector value of assignedKey is the default when nothing has been saved yet.
        assignedKey = PlayerPrefs.GetString(keyFunction, assignedKey);
        keyText.text = assignedKey.ToUpper();
    }

    // Update is called once per frame
    void Update()
    {
        if (toChangeKey)
        {
            // Polls every KeyCode each frame while listening. Escape is excluded here so that it
            // can cancel below.
            foreach (KeyCode vKey in Enum.GetValues(typeof(KeyCode)))
            {
                if (Input.GetKeyDown(vKey) && vKey != KeyCode.Escape)
                {
                    Debug.Log(keyFunction + " mapped to key: " + vKey);

                    allKeysComparer.GetComponent<checkForDuplicateKeys>().keyToCompare = vKey.ToString();
                    allKeysComparer.GetComponent<checkForDuplicateKeys>().compareKeys();

                    if (!allKeysComparer.GetComponent<checkForDuplicateKeys>().sameFound)
                    {
                        PlayerPrefs.SetString(keyFunction, vKey.ToString());
                        assignedKey = vKey.ToString();
                        keyText.text = assignedKey.ToUpper();
                        toChangeKey = false;
                    }
                    else
                    {
                        print("Same Key Found");
                        keyText.text = assignedKey.ToUpper();
                        toChangeKey = false;
                        // compareKeys only ever sets sameFound to true, so it is cleared here or
                        // every later rebind would be rejected.
                        allKeysComparer.GetComponent<checkForDuplicateKeys>().sameFound = false;
                    }
                }
            }
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                keyText.text = assignedKey.ToUpper();
                toChangeKey = false;
            }
        }
    }

    public void changeKey()
    {
        keyText.text = "...";
        toChangeKey = true;
    }
}
