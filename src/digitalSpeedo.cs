using EVP;
using TMPro;
using UnityEngine;

/// <summary>
/// Shows the car's Rigidbody speed as a whole number, in km/h by default or in mph when the saved
/// imperialUnits setting is 1.
/// </summary>
public class digitalSpeedo : MonoBehaviour {
    public TextMeshPro speedoText, unitsText;
    public GameObject car;
    public int imperial;

    void Start()
    {
        if (PlayerPrefs.GetInt("imperialUnits") == 1)
        {
            imperial = 1;
            unitsText.text = "mph";
        }
       
    }

	void Update ()
    {
        if (imperial == 0)

            speedoText.text = (car.GetComponent<Rigidbody>().velocity.magnitude * 3.6f).ToString("N0");
        else
            speedoText.text = ((car.GetComponent<Rigidbody>().velocity.magnitude *3.6f)/1.62f).ToString("N0");

    }
}
