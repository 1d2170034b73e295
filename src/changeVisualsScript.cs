using UnityEngine;

/// <summary>
/// Sets a vehicle body's material or colour from a per-vehicle saved index, or picks one at random
/// for AI cars. The script then disables itself. nextColor and previousColor step the saved index
/// and store it at once. The same "carMat" key and index are used whether the car uses materials or
/// colours.
/// </summary>
public class changeVisualsScript : MonoBehaviour {
    public string vehicleName= string.Empty;
    public int selectedMaterial;
    public bool usesMaterial = true;
    public Material[] carMaterials;
    public Color[] bodyColor;
    public GameObject body;
    public bool AIcar;

    void Start()
    {
        // The saved index is not range-checked against the array it indexes, so the arrays must be
        // at least as long as any stored value.
        selectedMaterial = PlayerPrefs.GetInt("carMat"+ vehicleName, 0);
        if (!AIcar)
        {
            if (usesMaterial)
            {
                body.GetComponent<MeshRenderer>().material = carMaterials[selectedMaterial];
            }
            else
            {
                // Non-material cars tint the renderer's "_Color" property instead of swapping the
                // material.
                body.GetComponent<Renderer>().material.SetColor("_Color", bodyColor[selectedMaterial]);
            }

        }
        else
        {
            if (usesMaterial)
            {
                // Random.Range with int arguments excludes the upper bound, so every index from 0
                // to Length - 1 can be picked.
                body.GetComponent<MeshRenderer>().material = carMaterials[Random.Range(0, carMaterials.Length)];
            }
            else
            {
                body.GetComponent<Renderer>().material.SetColor("_Color", bodyColor[Random.Range(0, bodyColor.Length)]);
            }


        }
        // Disabling the component does not stop the public colour methods from being called.
        this.enabled= false;
    }

    public void nextColor()
    {
        if(usesMaterial)
        {
            // Steps stop at the last entry and do not wrap around; previousColor likewise stops at
            // 0.
            if (selectedMaterial < carMaterials.Length - 1)
            {
                selectedMaterial++;

                body.GetComponent<MeshRenderer>().material = carMaterials[selectedMaterial];
                PlayerPrefs.SetInt("carMat" + vehicleName, selectedMaterial);
            }
        }
        else
        {
            if (selectedMaterial < bodyColor.Length - 1)
            {
                selectedMaterial++;
                body.GetComponent<Renderer>().material.SetColor("_Color", bodyColor[selectedMaterial]);
                PlayerPrefs.SetInt("carMat" + vehicleName, selectedMaterial);
            }
        }
       
    }

    public void previousColor()
    {
        if (usesMaterial)
        {
            if (selectedMaterial > 0)
            {
                selectedMaterial--;

                body.GetComponent<MeshRenderer>().material = carMaterials[selectedMaterial];
                PlayerPrefs.SetInt("carMat" + vehicleName, selectedMaterial);
            }
        }
        else
        {
            if (selectedMaterial > 0)
            {
                selectedMaterial--;
                body.GetComponent<Renderer>().material.SetColor("_Color", bodyColor[selectedMaterial]);
                PlayerPrefs.SetInt("carMat" + vehicleName, selectedMaterial);
            }
        }
    }
}
