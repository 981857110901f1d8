/*
 * Turns one line of text into what the player or the engine would do. The first word picks the
 * action and the second names an object, a scene, a key or an amount. Objects are found by name,
 * and a missing one is reported and skipped. A tap holds the mouse button and clicks the cube.
 * Contact commands send a collision or trigger message to the touched object, with MainCube as the
 * other side. Move, share, buy, banner and load act on named objects or scenes, and show and pref
 * only print.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for one command of the README: the player's taps and buttons, the physics
/// contacts and the frames. Each command but wait, show and pref runs one frame.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // RemoveEmptyEntries lets repeated spaces pass. A blank or all-space line gives no words,
        // so it is ignored and no frame runs.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // A command with no second word gets an empty name, so later steps print "no object "
        // instead of indexing past the array.
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "tap":
                // The press lasts only until the frame run at the end of Run, so Update code
                // reading Input.GetMouseButton(0) in that frame sees it.
                Engine.HoldMouseButton();
                GameObject.Find("MainCube")?.GetComponent<CubeKaiten>().GamenClick();
                break;
            case "wait":
                // Seconds become frames at 60 a second, rounded: "wait 0.5" runs 30 frames and
                // "wait 0.01" rounds 0.6 to 1. A missing or non-numeric amount throws
                // FormatException, which the caller reports as a bad command.
                for (int frames = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) * 60); frames > 0; frames--)
                {
                    Engine.RunFrame();
                }
                return;
            case "enter":
            case "exit":
            case "hit":
            case "part":
                GameObject touched = Find(name);
                // The player is looked up only when the touched object exists, so a wrong name
                // prints one message and not two.
                GameObject player = touched == null ? null : Find("MainCube");
                if (player != null)
                {
                    // Hit and part are solid collisions, and enter and exit are triggers. Enter
                    // and hit start a contact, while exit and part end it.
                    bool collider = words[0] is "hit" or "part";
                    string phase = words[0] is "enter" or "hit" ? "Enter" : "Exit";
                    // Collision handlers get a Collision whose gameObject is the cube, and trigger
                    // handlers get the cube's Collider. DontRequireReceiver keeps an object with
                    // no such handler quiet.
                    object contact = collider ? new Collision(player) : player.GetComponent<Collider>();
                    touched.SendMessage((collider ? "OnCollision" : "OnTrigger") + phase, contact, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case "move":
                // Every word after the name is read as a coordinate, so "move Goal 1 2 3" puts
                // Goal at (1, 2, 3). With fewer than three numbers, indexing at throws
                // IndexOutOfRangeException, which the caller reports as a bad command.
                float[] at = Array.ConvertAll(words[2..], w => float.Parse(w, CultureInfo.InvariantCulture));
                Find(name)?.transform.position = new Vector3(at[0], at[1], at[2]);
                break;
            case "share":
                // Only the word title picks the title post; any other word, or none, sends
                // SocialPost.
                Find("SocialConnectorPost")?.SendMessage(name == "title" ? "SocialPostTitle" : "SocialPost");
                break;
            case "buy":
                Find("MoneyPlus")?.GetComponent<IAPButton>().Purchase();
                break;
            case "banner":
                // Only hide hides the banner; any other word, or none, shows it.
                Find("commons")?.SendMessage(name == "hide" ? "bannarHide" : "bannarShow");
                break;
            case "load":
                // A refused name changes nothing and runs no frame, so the old scene stays.
                if (!Scenes.Load(name))
                {
                    Console.WriteLine($"no scene {name}");
                    return;
                }
                break;
            case "show":
                GameObject shown = Find(name);
                if (shown != null)
                {
                    Console.WriteLine(Describe(shown));
                }
                return;
            case "pref":
                // A key never set prints 0, because GetInt falls back to zero.
                Console.WriteLine($"{name} = {PlayerPrefs.GetInt(name)}");
                return;
            default:
                Console.WriteLine($"unknown command {words[0]}");
                return;
        }
        // This frame lets Start, Update, Invoke timers and coroutines react to the command.
        Engine.RunFrame();
    }

    /// <summary>
    /// Every missing name is printed here, but callers still get null and must check for it.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
        {
            Console.WriteLine($"no object {name}");
        }
        return found;
    }

    /// <summary>
    /// Builds one line from the transform plus whichever of the listed components the object has,
    /// in a fixed order. A bare object shows only position, rotation and scale.
    /// </summary>
    static string Describe(GameObject shown)
    {
        Transform t = shown.transform;
        var parts = new List<string> { $"position {t.position}", $"rotation {t.rotation}", $"scale {t.localScale}" };
        if (shown.GetComponent<Renderer>() is Renderer renderer)
        {
            parts.Add($"colour {renderer.material.color}");
        }
        if (shown.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
        {
            parts.Add($"colour {sprite.color}");
        }
        if (shown.GetComponent<Rigidbody>() is Rigidbody body)
        {
            parts.Add($"constraints {body.constraints}");
        }
        if (shown.GetComponent<Canvas>() is Canvas canvas)
        {
            parts.Add(canvas.enabled ? "canvas enabled" : "canvas disabled");
        }
        if (shown.GetComponent<CanvasGroup>() is CanvasGroup group)
        {
            parts.Add($"group alpha {group.alpha:F2}");
        }
        if (shown.GetComponent<Image>() is Image image)
        {
            // When no sprite is set, nothing follows the word "sprite".
            parts.Add($"sprite {image.sprite?.name}");
        }
        if (shown.GetComponent<Text>() is Text text)
        {
            parts.Add($"text {text.text}");
        }
        // Only a direct parent is named, not the rest of the chain.
        if (t.parent != null)
        {
            parts.Add($"parent {t.parent.gameObject.name}");
        }
        return FormattableString.Invariant($"{shown.name}: {string.Join(", ", parts)}");
    }
}
