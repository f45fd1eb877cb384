using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Engine state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scenes as the start builds them, with the commands a player types.</summary>
static class Play
{
    public static readonly string[] Kinds = { "Ham", "Cheese", "Lettuce", "Onion", "RedSauce", "Tomato", "YellowSauce" };

    /// <summary>A fresh run: no stored keys but those given, then the scene loaded.</summary>
    public static void Boot(int scene, params (string key, int value)[] keys)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in keys)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Time.timeScale = 1;
        Input.mousePosition = new Vector3(0, 0, 0);
        Advertisement.NextResult = ShowResult.Finished;
        Engine.QuitRequested = false;
        Scenes.Register();
        Engine.Load(scene);
    }

    /// <summary>Carries out the typed commands and returns all that was printed.</summary>
    public static string Type(params string[] commands) => Capture(() =>
    {
        foreach (var command in commands)
        {
            Program.Run(command);
            Program.Show();
        }
    });

    public static string Capture(Action run)
    {
        var output = new StringWriter();
        var before = Console.Out;
        Console.SetOut(output);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(before);
        }
        return output.ToString();
    }

    public static bool Shown(string panel) => Scenes.Panels.Any(p => p.activeSelf && p.name == panel);

    public static T Find<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static PlayScript Game => Find<PlayScript>();

    public static string Label(string name) => Engine.Objects.First(o => o.name == name).GetComponent<UnityEngine.UI.Text>().text;

    /// <summary>The falling and stacked items now in the scene.</summary>
    public static List<GameObject> Items => Engine.Objects.Where(o => o.GetComponent<Rigidbody>() != null).ToList();

    /// <summary>Places a clone of the scene's own prefab at a spawn point, as PlayScript does.</summary>
    public static GameObject Drop(GameObject prefab, GameObject spawnPoint) =>
        UnityEngine.Object.Instantiate(prefab, spawnPoint.transform.position, Quaternion.identity);
}
