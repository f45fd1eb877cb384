// The start: the host's part of the game. It registers the scenes, loads the menu, then reads one
// command a line from standard input, runs frames and prints what a player would see after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Load(0);
        Show();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line);
            Show();
        }
    }

    /// <summary>Carries out one typed command.</summary>
    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string command = words.FirstOrDefault(), argument = words.Length > 1 ? words[1].Trim() : "";
        if (command == "click" && Click(argument))
        {
            Frames(1);
        }
        else if (command == "mouse" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
        {
            Input.mousePosition = new Vector3(x, 0, 0);
            Frames(1);
        }
        else if (command == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Frames((int)Math.Round(seconds / Engine.FrameTime));
        }
        else if (command == "ad" && Enum.TryParse(argument, true, out ShowResult result) && Enum.IsDefined(result))
        {
            Advertisement.NextResult = result;
        }
        else
        {
            Console.WriteLine("not understood: " + line.Trim() + " (click NAME, mouse X, wait SECONDS, ad finished|skipped|failed, quit)");
        }
    }

    /// <summary>Calls the public method of that name on the scene's script that has it, as a button does.</summary>
    static bool Click(string name)
    {
        foreach (var script in Engine.Objects.Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null))
        {
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(script, null);
                return true;
            }
        }
        return false;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.QuitRequested; i++)
        {
            Engine.Step();
        }
    }

    /// <summary>Prints the scene as a player would see it.</summary>
    public static void Show()
    {
        var live = Engine.Objects;
        var panels = Scenes.Panels.Where(p => p.activeSelf).Select(p => p.name);
        var sounds = live.Select(o => o.GetComponent<AudioSource>()).Where(a => a != null && a.isPlaying).Select(a => a.gameObject.name);
        var buttons = live.Select(o => o.GetComponent<Button>()).Where(b => b != null).Select(b => b.gameObject.name + " shows " + b.image.sprite.name);
        Console.WriteLine($"scene {Engine.SceneIndex} | time scale {Time.timeScale} | shown: {string.Join(", ", panels)} | playing: {string.Join(", ", sounds.DefaultIfEmpty("nothing"))} | {string.Join(", ", buttons)}");
        var labels = Scenes.LabelPanel.Where(l => l.Value == null || l.Value.activeSelf).Select(l => $"{l.Key.gameObject.name} \"{l.Key.text}\"");
        if (labels.Any())
        {
            Console.WriteLine("texts: " + string.Join(", ", labels));
        }
        // Items that fell past the bottom of the view (y -5) are no longer seen.
        var items = live.Where(o => o.GetComponent<DownGameObject>() != null || o.GetComponent<FailureDownMovers>() != null)
            .Where(o => o.transform.position.y > -6)
            .Select(o => string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00})", o.tag, o.transform.position.x, o.transform.position.y));
        if (items.Any())
        {
            Console.WriteLine("items: " + string.Join(", ", items));
        }
    }
}
