/*
 * Turns one text command into calls on the running scene and collects the lines to print. Do
 * splits the line into a verb and the rest. It routes the verb to an action: pressing a labelled
 * button, sending a trigger or named message to an object found by name, clicking, waiting, or
 * opening an option box. It then advances the game one second, except after a blank line, a "#"
 * remark or "look". Press and Trigger report misses into the same output list instead of throwing,
 * so only parse errors and exceptions from game code reach the host loop, which prints their
 * message.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's commands, one a line: what Unity's input does in the game. After each command
/// but look one second of frames runs.
/// </summary>
public static class Commands
{
    private static readonly JsonSerializerOptions OptionJson = new JsonSerializerOptions
    {
        IncludeFields = true,
        Converters = { new JsonStringEnumConverter() }
    };

    /// <summary>
    /// Does one command and answers what it prints.
    /// </summary>
    public static List<string> Do(string line)
    {
        List<string> output = new List<string>();
        // Splitting into at most two parts keeps spaces inside the argument: "press 开始 游戏" gives
        // the verb "press" and the label "开始 游戏".
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
        switch (words[0])
        {
            // A blank line trims to "" and returns at once, without advancing time.
            case "":
                return output;
            case "look":
                return Engine.Describe();
            case "press":
                Press(argument, output);
                break;
            case "enter":
                Trigger(argument, "OnTriggerEnter2D", output);
                break;
            case "exit":
                Trigger(argument, "OnTriggerExit2D", output);
                break;
            case "click":
                Engine.Click();
                break;
            case "wait":
                // The argument is read with the invariant culture, so "0.5" means half a second on
                // any machine; the one-second step after the switch still follows.
                Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture));
                break;
            case "options":
                // Enum values in the JSON may be written by name, and public fields of OptionInfo
                // are filled because IncludeFields is set.
                DialogueManager.Instance.ShowNewOptionBox(JsonSerializer.Deserialize<List<OptionInfo>>(argument, OptionJson));
                break;
            default:
                if (words[0].StartsWith("#"))
                {
                    return output;
                }
                // Any other verb is taken as an object name and the argument as the message sent
                // to it, so "Bed Hello" sends Hello to the active object named Bed.
                GameObject target = Find(words[0], output);
                if (target != null)
                {
                    target.SendMessage(argument);
                }
                break;
        }
        Engine.Run(1);
        return output;
    }

    /// <summary>
    /// Clicks the visible Button whose Text shows the label.
    /// </summary>
    private static void Press(string label, List<string> output)
    {
        // The first button found whose first child Text matches is clicked; any later button with
        // the same label is never reached.
        foreach (Button button in Object.FindObjectsOfType<Button>())
        {
            Text text = button.GetComponentInChildren<Text>();
            if (text != null && text.text == label)
            {
                button.onClick.Invoke();
                return;
            }
        }
        output.Add("No button shows " + label + ".");
    }

    /// <summary>
    /// The player walks onto or off the object's trigger.
    /// </summary>
    private static void Trigger(string name, string message, List<string> output)
    {
        GameObject target = Find(name, output);
        if (target != null)
        {
            // The player's Collider2D is passed so trigger handlers receive the player as the
            // other collider.
            target.SendMessage(message, Player.Instance.GetComponent<Collider2D>());
        }
    }

    private static GameObject Find(string name, List<string> output)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
        {
            output.Add("No active object " + name + ".");
        }
        return found;
    }
}
