// The build's scenes, built in code as the engine would load them from the scene files: each
// object with the name, place in the tree and components that the scripts read.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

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

    /// <summary>
    /// A button with its onClick listeners, as the inspector wires them.
    /// </summary>
    static GameObject OnClick(GameObject button, params UnityAction[] calls)
    {
        foreach (UnityAction call in calls)
        {
            With<Button>(button).onClick.AddListener(call);
        }
        return button;
    }

    /// <summary>
    /// An event trigger with a PointerDown and a PointerUp entry.
    /// </summary>
    static GameObject OnPointer(GameObject go, UnityAction<BaseEventData> down, UnityAction<BaseEventData> up)
    {
        foreach (EventTriggerType type in new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp })
        {
            EventTrigger.Entry entry = new EventTrigger.Entry { eventID = type };
            entry.callback.AddListener(type == EventTriggerType.PointerDown ? down : up);
            With<EventTrigger>(go).triggers.Add(entry);
        }
        return go;
    }

    /// <summary>
    /// An object whose Animator's clips call these methods through animation events.
    /// </summary>
    static GameObject Animated(GameObject go, params string[] events)
    {
        With<Animator>(go).events = events;
        return go;
    }

    /// <summary>
    /// A world-space canvas that takes clicks from what this camera sees.
    /// </summary>
    static GameObject WorldCanvas(string name, Camera camera, float x, float y, float z)
    {
        GameObject canvas = At(UI(name, null, typeof(Canvas)), x, y, z);
        canvas.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
        canvas.GetComponent<Canvas>().worldCamera = camera;
        return canvas;
    }

    /// <summary>
    /// The name a level is shown and saved under: SandRacer is Dunes.
    /// </summary>
    static string Shown(string level)
    {
        return level == "SandRacer" ? "Dunes" : level;
    }

    /// <summary>
    /// The Play Games leaderboard of a level, one for the menu and the race alike.
    /// </summary>
    static string Board(string level)
    {
        return "board" + Shown(level);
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
