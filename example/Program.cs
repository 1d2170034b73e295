// The start: plays the engine's part. It puts the scenes in the build, loads build scene 0, then
// reads a player's commands from standard input, one a line (the README lists them).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using EasySteamLeaderboard;
using EVP;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part. It builds the scenes, loads build scene 0 and then runs one text
/// command per input line against the scene objects.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // When RANDOM_SEED is set, Unity's random state is seeded from it. A non-integer value
        // makes int.Parse throw.
        string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
        if (seed != null)
        {
            UnityEngine.Random.InitState(int.Parse(seed));
        }
        // Scenes are registered before LoadNow(0), which loads the first registered build scene.
        Scenes.Register();
        SceneManager.LoadNow(0);
        string line;
        // The loop ends at end of input or once a command sets quitRequested.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                // Non-blank lines are echoed trimmed with a "> " prefix before they run.
                Console.WriteLine("> " + line.Trim());
                // Splitting drops empty entries, so repeated spaces between words still give one
                // token per word.
                Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }

    static float Number(string s)
    {
        // Invariant culture makes "0.5" parse the same whatever the machine's locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Frames(float seconds)
    {
        // Runs 30 frames per second of input: "wait 0.5" gives 15 frames. The loop stops early
        // once quit is requested.
        for (int i = 0; i < Math.Round(seconds * 30) && !Application.quitRequested; i++)
        {
            Engine.Frame();
        }
    }

    static void Run(string[] a)
    {
        // Any command with a second token looks it up as an object name. One-token commands such
        // as list and quit get a null target.
        GameObject target = a.Length > 1 ? Engine.Find(a[1], true) : null;
        // The commands named here take a number, key, axis or platform as their second token. A
        // failed lookup for them is not an error. For any other command a missing object prints
        // "no object" and the command is skipped.
        if (a.Length > 1 && target == null && a[0] != "wait" && a[0] != "key" && a[0] != "hold" && a[0] != "release" && a[0] != "axis" && a[0] != "tilt" && a[0] != "platform")
        {
            Console.WriteLine("no object " + a[1]);
            return;
        }
        switch (a[0])
        {
            case "wait":
                Frames(Number(a[1]));
                break;
            case "click":
                // With only a name, click presses the button. A third token is taken as an
                // animation event method name instead.
                if (a.Length == 2)
                {
                    Press(target);
                }
                else
                {
                    AnimationEvent(target, a[2]);
                }
                break;
            case "down":
            case "up":
                Pointer(target, a[0] == "down" ? EventTriggerType.PointerDown : EventTriggerType.PointerUp);
                break;
            case "entry":
                // The Steam leaderboard package's part: it hands the row an entry, or none.
                target.GetComponent<ESL_LeaderboardEntryUI>().Initialize(a.Length > 4 ? new ESL_LeaderboardEntry(a[2], a[4], int.Parse(a[3])) : null);
                break;
            case "key":
                // A key tap holds the key for exactly one frame, then releases it and runs one
                // more frame.
                Input.PressKey(Enum.Parse<KeyCode>(a[1]));
                Engine.Frame();
                Input.ReleaseKey(Enum.Parse<KeyCode>(a[1]));
                Engine.Frame();
                break;
            case "hold":
                // Hold and release change key state without running frames, so the state lasts
                // across later commands.
                Input.PressKey(Enum.Parse<KeyCode>(a[1]));
                break;
            case "release":
                Input.ReleaseKey(Enum.Parse<KeyCode>(a[1]));
                break;
            case "axis":
                Input.SetAxis(a[1], Number(a[2]));
                break;
            case "tilt":
                // Tilt sets only the x component and resets y and z to zero.
                Input.acceleration = new Vector3(Number(a[1]), 0, 0);
                break;
            case "set":
                // The remaining tokens are joined with single spaces, so multi-word text survives
                // but runs of spaces collapse to one.
                Set(target, string.Join(" ", a.Skip(2)));
                break;
            case "move":
                target.transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
                break;
            case "speed":
                target.GetComponent<Rigidbody>().velocity = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
                break;
            case "trigger":
            case "leave":
            case "collide":
                GameObject other = Engine.Find(a[2], true);
                // An inactive collider sends no message.
                if (target.activeInHierarchy && other.activeInHierarchy && a[0] == "collide")
                {
                    Engine.SendMessage(target, "OnCollisionEnter", new Collision { gameObject = other, relativeVelocity = new Vector3(0, 0, Number(a[3])) });
                }
                else if (target.activeInHierarchy && other.activeInHierarchy)
                {
                    Engine.SendMessage(target, a[0] == "trigger" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
                }
                break;
            case "platform":
                Application.platform = Enum.Parse<RuntimePlatform>(a[1]);
                break;
            case "show":
                Console.WriteLine(Show(target));
                break;
            case "list":
                foreach (GameObject go in Engine.SceneObjects)
                {
                    // Lists every scene object by name, marking those not active in the hierarchy.
                    Console.WriteLine(go.name + (go.activeInHierarchy ? "" : " (hidden)"));
                }
                break;
            case "quit":
                // The flag ends both the input loop in Main and any running wait.
                Application.quitRequested = true;
                break;
            default:
                Console.WriteLine("unknown command " + a[0]);
                break;
        }
    }

    /// <summary>
    /// Whether a player can reach the control: shown, interactable if it is a Selectable, and, under
    /// a world-space canvas, within the view of that canvas's camera (the engine's raycast).
    /// </summary>
    static bool Reachable(GameObject target)
    {
        Selectable selectable = target.GetComponent<Selectable>();
        // A nested canvas draws as its root canvas does.
        Canvas canvas = null;
        // The walk runs up to the root, and each Canvas found replaces the previous one, so the
        // outermost canvas decides.
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            canvas = t.GetComponent<Canvas>() ?? canvas;
        }
        // A control under no canvas, or under a canvas that is not world-space, counts as seen.
        // Under a world-space canvas it needs an enabled, active camera that has the control's
        // position in view.
        bool seen = canvas == null || canvas.renderMode != RenderMode.WorldSpace || (canvas.worldCamera != null && canvas.worldCamera.enabled && canvas.worldCamera.gameObject.activeInHierarchy && InView(canvas.worldCamera, target.transform.position));
        if (!target.activeInHierarchy || (selectable != null && !selectable.interactable) || !seen)
        {
            Console.WriteLine(target.name + " cannot be reached");
            return false;
        }
        return true;
    }

    static bool InView(Camera camera, Vector3 position)
    {
        Vector3 view = camera.WorldToViewportPoint(position);
        // A viewport point counts only when it is in front of the camera (z > 0) and inside 0–1 on
        // both axes. For example, (0.5, 0.5, 3) is the screen centre, 3 units ahead.
        return view.z > 0 && view.x >= 0 && view.x <= 1 && view.y >= 0 && view.y <= 1;
    }

    /// <summary>
    /// A button press: its onClick listeners, as wired in the scene.
    /// </summary>
    static void Press(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        if (button == null)
        {
            Console.WriteLine(target.name + " is no button");
        }
        else if (Reachable(target))
        {
            // The button's onClick listeners run directly, with no pointer event.
            button.onClick.Invoke();
        }
    }

    /// <summary>
    /// A pointer down or up: the event trigger's entries of that type, as wired in the scene.
    /// </summary>
    static void Pointer(GameObject target, EventTriggerType type)
    {
        EventTrigger trigger = target.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            Console.WriteLine(target.name + " has no event trigger");
        }
        else if (Reachable(target))
        {
            // Only entries of the requested type run, each with a new BaseEventData.
            foreach (EventTrigger.Entry entry in trigger.triggers.Where(e => e.eventID == type))
            {
                entry.callback.Invoke(new BaseEventData());
            }
        }
    }

    /// <summary>
    /// An animation event of a playing Animator: the engine calls the method on the scripts of the
    /// Animator's object.
    /// </summary>
    static void AnimationEvent(GameObject target, string method)
    {
        Animator animator = target.GetComponent<Animator>();
        // The event needs an enabled Animator on an active object whose event list contains the
        // method name.
        if (animator == null || !animator.enabled || !target.activeInHierarchy || !animator.events.Contains(method))
        {
            Console.WriteLine(target.name + " plays no animation that calls " + method);
            return;
        }
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // Scripts are tried in component order, and the first for which Engine.Call returns
            // true ends the search.
            if (Engine.Call(script, method))
            {
                return;
            }
        }
        Console.WriteLine(target.name + " has no " + method);
    }

    /// <summary>
    /// A player's input on a control; onValueChanged only when the value changes.
    /// </summary>
    static void Set(GameObject target, string value)
    {
        if (!Reachable(target))
        {
            return;
        }
        // Components are checked in the order InputField, Slider, Toggle, Dropdown, and the first
        // one found takes the value.
        if (target.GetComponent<InputField>() != null)
        {
            InputField field = target.GetComponent<InputField>();
            Change(field.text, value, v => field.text = v, field.onValueChanged);
        }
        else if (target.GetComponent<Slider>() != null)
        {
            Slider slider = target.GetComponent<Slider>();
            Change(slider.value, Number(value), v => slider.value = v, slider.onValueChanged);
        }
        else if (target.GetComponent<Toggle>() != null)
        {
            Toggle toggle = target.GetComponent<Toggle>();
            // Only "on", "true" and "1" switch the toggle on; any other value switches it off.
            Change(toggle.isOn, value == "on" || value == "true" || value == "1", v => toggle.isOn = v, toggle.onValueChanged);
        }
        else if (target.GetComponent<Dropdown>() != null)
        {
            Dropdown dropdown = target.GetComponent<Dropdown>();
            Change(dropdown.value, int.Parse(value), v => dropdown.value = v, dropdown.onValueChanged);
        }
        else
        {
            Console.WriteLine(target.name + " takes no input");
        }
    }

    static void Change<T>(T old, T value, Action<T> set, UnityEvent<T> changed)
    {
        set(value);
        if (!Equals(old, value))
        {
            changed.Invoke(value);
        }
    }

    /// <summary>
    /// What a player sees of an object, on one line.
    /// </summary>
    static string Show(GameObject go)
    {
        // The line starts with the name, activity state and world position, then appends one
        // fragment per recognised component.
        StringBuilder sb = new StringBuilder(go.name + ": ");
        sb.Append(go.activeInHierarchy ? "active" : "hidden");
        sb.Append(", pos " + go.transform.position);
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is Text) sb.Append(", text \"" + ((Text)c).text + "\"");
            if (c is TMP_Text) sb.Append(", text \"" + ((TMP_Text)c).text + "\"");
            if (c is InputField) sb.Append(", text \"" + ((InputField)c).text + "\"");
            if (c is Slider) sb.Append(", value " + ((Slider)c).value.ToString(CultureInfo.InvariantCulture));
            if (c is Toggle) sb.Append(((Toggle)c).isOn ? ", on" : ", off");
            if (c is Dropdown) sb.Append(", value " + ((Dropdown)c).value);
            if (c is Selectable) sb.Append(((Selectable)c).interactable ? ", interactable" : ", not interactable");
            if (c is AudioSource) sb.Append((((AudioSource)c).isPlaying ? ", playing" : ", silent") + " at volume " + ((AudioSource)c).volume.ToString("0.00", CultureInfo.InvariantCulture));
            if (c is RectTransform) sb.Append(", size " + ((RectTransform)c).sizeDelta + ", scale " + ((RectTransform)c).localScale);
            // The material fragment appears only when a shared material exists. It prints that
            // material's name and the color of renderer.material.
            if (c is Renderer && ((Renderer)c).sharedMaterial != null) sb.Append(", material " + ((Renderer)c).sharedMaterial.name + " " + ((Renderer)c).material.color);
            if (c is Rigidbody) sb.Append(", velocity " + ((Rigidbody)c).velocity);
            if (c is WheelCollider) sb.Append(", steer " + ((WheelCollider)c).steerAngle.ToString(CultureInfo.InvariantCulture) + ", torque " + ((WheelCollider)c).motorTorque.ToString(CultureInfo.InvariantCulture) + ", brake " + ((WheelCollider)c).brakeTorque.ToString(CultureInfo.InvariantCulture));
            if (c is VehicleController) sb.Append(", drive force " + ((VehicleController)c).maxDriveForce.ToString(CultureInfo.InvariantCulture) + ", downforce " + ((VehicleController)c).aeroDownforce.ToString(CultureInfo.InvariantCulture));
            if (c is Animator) sb.Append(string.Concat(((Animator)c).Parameters.Select(p => ", " + p.Key + " " + p.Value)));
        }
        // Enabled and disabled Behaviours are listed by type name. The disabled list is appended
        // only when it has entries.
        string[] on = go.GetComponents<Component>().OfType<Behaviour>().Where(b => b.enabled).Select(b => b.GetType().Name).ToArray();
        string[] off = go.GetComponents<Component>().OfType<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
        sb.Append(", enabled [" + string.Join(", ", on) + "]");
        if (off.Length > 0)
        {
            sb.Append(", disabled [" + string.Join(", ", off) + "]");
        }
        return sb.ToString();
    }
}
