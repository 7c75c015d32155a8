/*
 * Starts the game as the program does, for tests: a reset engine, a fresh save folder, the scenes of the start
 * registered, "Main" loaded, and every line the engine prints collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class TestHost
{
    public static readonly List<string> Output = new List<string>();

    // Starts from scratch with a new, empty save folder; returns that folder.
    public static string Start(SystemLanguage language = SystemLanguage.English)
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Restart(folder, language);
        return folder;
    }

    // Starts the program again on an existing save folder, as a second run would.
    public static void Restart(string folder, SystemLanguage language = SystemLanguage.English)
    {
        Host.Reset();
        Output.Clear();
        Host.Output = Output.Add;
        Host.PersistentDataPath = folder;
        Host.SystemLanguage = language;
        Scenes.RegisterAll();
        Host.LoadScene("Main");
    }

    // A tap on the button of the active object `name`, as the start's `click` does: onClick if interactable, one frame.
    public static void Click(string name)
    {
        var button = GameObject.Find(name).GetComponent<Button>();
        if (button.interactable) button.onClick.Invoke();
        Host.Step();
    }
}
