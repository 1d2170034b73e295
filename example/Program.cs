// The start: plays the engine's part. It puts the scenes in the build, loads build scene 0, then
// reads a player's commands from standard input, one a line (the README lists them).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using EVP;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
        if (seed != null)
        {
            UnityEngine.Random.InitState(int.Parse(seed));
        }
        Scenes.Register();
        SceneManager.LoadNow(0);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                Console.WriteLine("> " + line.Trim());
                Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }

    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 30) && !Application.quitRequested; i++)
        {
            Engine.Frame();
        }
    }

    static void Run(string[] a)
    {
        GameObject target = a.Length > 1 ? Engine.Find(a[1], true) : null;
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
                Click(target, a[2]);
                break;
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(a[1]));
                Engine.Frame();
                Input.ReleaseKey(Enum.Parse<KeyCode>(a[1]));
                Engine.Frame();
                break;
            case "hold":
                Input.PressKey(Enum.Parse<KeyCode>(a[1]));
                break;
            case "release":
                Input.ReleaseKey(Enum.Parse<KeyCode>(a[1]));
                break;
            case "axis":
                Input.SetAxis(a[1], Number(a[2]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(a[1]), 0, 0);
                break;
            case "set":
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
                Engine.SendMessage(target, a[0] == "trigger" ? "OnTriggerEnter" : "OnTriggerExit", Engine.Find(a[2], true).GetComponent<Collider>());
                break;
            case "collide":
                Engine.SendMessage(target, "OnCollisionEnter", new Collision { gameObject = Engine.Find(a[2], true), relativeVelocity = new Vector3(0, 0, Number(a[3])) });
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
                    Console.WriteLine(go.name + (go.activeInHierarchy ? "" : " (hidden)"));
                }
                break;
            case "quit":
                Application.quitRequested = true;
                break;
            default:
                Console.WriteLine("unknown command " + a[0]);
                break;
        }
    }

    /// <summary>
    /// A button, event trigger or animation event: the public method of the script on the object
    /// that has it. A hidden object or a button that is not interactable takes no click.
    /// </summary>
    static void Click(GameObject target, string method)
    {
        Button button = target.GetComponent<Button>();
        if (!target.activeInHierarchy || (button != null && !button.interactable))
        {
            Console.WriteLine(target.name + " cannot be clicked");
            return;
        }
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            var info = script.GetType().GetMethod(method);
            if (info != null)
            {
                object[] args = info.GetParameters().Select(p => p.ParameterType == typeof(BaseEventData) ? new BaseEventData() : null).ToArray();
                Engine.Call(script, method, args);
                return;
            }
        }
        Console.WriteLine(target.name + " has no " + method);
    }

    static void Set(GameObject target, string value)
    {
        if (target.GetComponent<InputField>() != null)
        {
            target.GetComponent<InputField>().text = value;
            target.GetComponent<InputField>().onValueChanged.Invoke(value);
        }
        else if (target.GetComponent<Slider>() != null)
        {
            target.GetComponent<Slider>().value = Number(value);
            target.GetComponent<Slider>().onValueChanged.Invoke(Number(value));
        }
        else if (target.GetComponent<Toggle>() != null)
        {
            bool on = value == "on" || value == "true" || value == "1";
            target.GetComponent<Toggle>().isOn = on;
            target.GetComponent<Toggle>().onValueChanged.Invoke(on);
        }
        else if (target.GetComponent<Dropdown>() != null)
        {
            target.GetComponent<Dropdown>().value = int.Parse(value);
            target.GetComponent<Dropdown>().onValueChanged.Invoke(int.Parse(value));
        }
        else
        {
            Console.WriteLine(target.name + " takes no input");
        }
    }

    /// <summary>
    /// What a player sees of an object, on one line.
    /// </summary>
    static string Show(GameObject go)
    {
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
            if (c is Renderer && ((Renderer)c).sharedMaterial != null) sb.Append(", material " + ((Renderer)c).sharedMaterial.name + " " + ((Renderer)c).material.color);
            if (c is Rigidbody) sb.Append(", velocity " + ((Rigidbody)c).velocity);
            if (c is WheelCollider) sb.Append(", steer " + ((WheelCollider)c).steerAngle.ToString(CultureInfo.InvariantCulture) + ", torque " + ((WheelCollider)c).motorTorque.ToString(CultureInfo.InvariantCulture) + ", brake " + ((WheelCollider)c).brakeTorque.ToString(CultureInfo.InvariantCulture));
            if (c is VehicleController) sb.Append(", drive force " + ((VehicleController)c).maxDriveForce.ToString(CultureInfo.InvariantCulture) + ", downforce " + ((VehicleController)c).aeroDownforce.ToString(CultureInfo.InvariantCulture));
            if (c is Animator) sb.Append(string.Concat(((Animator)c).Parameters.Select(p => ", " + p.Key + " " + p.Value)));
        }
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
