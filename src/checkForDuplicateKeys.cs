/*
 * Checks a candidate key name against the text of every key label and shows a duplicate message
 * when one matches.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class checkForDuplicateKeys : MonoBehaviour {

    public Text[] allKeys;
    public string keyToCompare = string.Empty;
    public bool sameFound;
    public GameObject duplicateMessage;
    public TextMeshProUGUI duplicateKeyInMessage;

    // Use this for initialization
    void Start()
    {
    }

    public void compareKeys()
    {
        for(int i = 0; i < allKeys.Length; i++)
        {
            

            // The candidate is upper-cased, so a match needs the label to hold upper-case text:
            // "Space" matches "SPACE". sameFound is never cleared here, so the caller must reset
            // it.
            if (String.Compare(keyToCompare.ToUpper(), allKeys[i].text) == 0)
            {
                sameFound = true;
                duplicateMessage.SetActive(true);
                duplicateKeyInMessage.text = "[" + keyToCompare + "]";
            }
        }
    }

    public void duplicateMessageHide()
    {
        duplicateMessage.SetActive(false);
    }

}
