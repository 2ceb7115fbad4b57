// Part of the start: one input line sets the input of a frame and runs it, or prints what the
// game shows. Coordinates: touches from the bottom-left, clicks from the top-left, as in Unity.
using System;
using System.Globalization;
using UnityEngine;

public static class Commands
{
    /// <summary>
    /// Input commands (touch, click, key, button, tilt, axis, collide) fall through to the one
    /// Engine.Frame at the end, so each costs exactly one frame. The wait command runs its own
    /// frames. The screen and show commands, unknown words, an empty line and a missing collider
    /// all return without advancing time.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "touch":
                // The array replaces every touch for this frame, and Engine.Frame empties it
                // afterwards, so a touch lasts one frame. The optional fifth word is the finger
                // id, and it is 0 when absent.
                Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(Number(words[2]), Number(words[3])), fingerId = words.Length > 4 ? int.Parse(words[4]) : 0 } };
                break;
            case "click":
                Engine.click = new Vector2(Number(words[1]), Number(words[2]));
                break;
            case "key":
                Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "button":
                Input.buttons.Add(words[1]);
                break;
            case "tilt":
                // Only x is set, and Frame never resets acceleration, so a tilt holds until the
                // next tilt line.
                Input.acceleration.x = Number(words[1]);
                break;
            case "axis":
                Input.axes[words[1]] = Number(words[2]);
                break;
            case "collide":
                Collider collider = (Collider) Engine.Find(words[1])?.GetComponent(typeof(Collider));
                if (collider == null)
                {
                    Console.WriteLine("No collider " + words[1]);
                    return;
                }
                // The hit always goes to the object named car, whose behaviours get
                // OnCollisionEnter with the named object's collider.
                Engine.Collide(Engine.Find("car"), collider);
                break;
            case "wait":
                // "wait 3" runs three frames and no extra one, because it returns instead of
                // breaking.
                for (int i = 0; i < int.Parse(words[1]); i++)
                    Engine.Frame();
                return;
            case "screen":
                foreach (string drawn in Engine.guiLines)
                    Console.WriteLine(drawn);
                return;
            case "show":
                Show(words[1]);
                return;
            default:
                Console.WriteLine("Unknown command: " + line);
                return;
        }
        Engine.Frame();
    }

    private static float Number(string text)
    {
        // The invariant culture keeps "0.5" a half even when the current culture is one like
        // de-DE, where the period groups digits and the text would read as 5.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    private static void Show(string name)
    {
        GameObject obj = Engine.Find(name);
        if (obj == null)
        {
            Console.WriteLine("No object " + name);
            return;
        }
        // Velocity is printed only for objects that carry a Rigidbody.
        Rigidbody body = (Rigidbody) obj.GetComponent(typeof(Rigidbody));
        Console.WriteLine(name + " active " + obj.active + " position " + obj.transform.position + " eulerAngles " + obj.transform.eulerAngles
            + " localScale " + obj.transform.localScale + (body == null ? "" : " velocity " + body.velocity));
    }
}
