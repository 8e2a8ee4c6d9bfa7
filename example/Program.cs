// Plays the game from typed commands, one a line, printing what the player sees and hears after each.
using System;
using System.Linq;
using UnityEngine;

// Load resets the engine's static state first, so the commands below always start from a fresh
// scene at time zero.
Scene.Load();
var quit = false;
// The loop stops at end of input, or as soon as game code calls Application.Quit, because that
// raises quitting and sets this flag.
Application.quitting += () => quit = true;
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The target, its first MonoBehaviour and a public method found by name are looked up before
    // the switch; each is null when its word is missing or nothing matches, and GameObject.Find
    // skips inactive objects.
    var target = word.Length > 1 ? GameObject.Find(word[1]) : null;
    var script = target?.GetComponent<MonoBehaviour>();
    var method = word.Length > 2 ? script?.GetType().GetMethod(word[2]) : null;
    switch (word.FirstOrDefault())
    {
        case "wait" when word.Length == 2 && float.TryParse(word[1], out var seconds):
            PlayerLoop.Play(seconds);
            break;
        case "press" or "release" when target != null:
            PlayerLoop.Touch(target, word[0] == "press");
            break;
        // Words after the method name are passed as string arguments, so their count must equal
        // the parameter count: "click UI GotoStore" has three words and needs a method with no
        // parameters.
        case "click" when method?.GetParameters().Length == word.Length - 3:
            method.Invoke(script, word.Skip(3).ToArray());
            break;
        default:
            Console.WriteLine("commands: wait SECONDS, press NAME, release NAME, click NAME METHOD [TEXT]");
            // An unknown or malformed command prints the help and skips the scene line.
            continue;
    }
    Console.WriteLine(Scene.Show());
}
