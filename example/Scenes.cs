// The build's scenes, built in code as the engine would load them from the scene files: each
// object with the name, place in the tree and components that the scripts read.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static partial class Scenes
{
    /// <summary>
    /// The race levels at build index 2 on, as the menu offers them; MonsterArena is build index 7.
    /// </summary>
    public static readonly string[] Levels = { "SandRacer", "Canyon", "Forest", "Snow", "Volcano", "MonsterArena" };

    /// <summary>
    /// The eight vehicles in the garage's order (SplashScreen.vehicleSelected); each is the
    /// vehicleName that keys its colour ("carMat" + name) and upgrades (name + "engineUpgradeLevel").
    /// </summary>
    public static readonly string[] Vehicles = { "Ranger", "Baja", "LandRover", "RallyCarOne", "RallyCarTwo", "monsterTruckOne", "monsterTruckTwo", "arielNomad" };

    static bool registered;

    public static void Register()
    {
        if (registered)
        {
            return;
        }
        registered = true;
        SceneManager.AddToBuild("Splash", Splash);
        SceneManager.AddToBuild("Menu1", Menu);
        foreach (string level in Levels)
        {
            string scene = level;
            SceneManager.AddToBuild(scene, () => Race(scene));
        }
    }

    public static GameObject Obj(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        return go;
    }

    /// <summary>
    /// A UI object: it has a RectTransform.
    /// </summary>
    public static GameObject UI(string name, GameObject parent, params Type[] components)
    {
        Type[] all = new Type[components.Length + 1];
        all[0] = typeof(RectTransform);
        components.CopyTo(all, 1);
        return Obj(name, parent, all);
    }

    static GameObject Inactive(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    static void Splash()
    {
        Obj("Main Camera", null, typeof(Camera), typeof(AudioListener));
        Obj("SplashScreen", null, typeof(SplashScreen)).GetComponent<SplashScreen>().curstorTexture = new Texture2D();
    }
}
