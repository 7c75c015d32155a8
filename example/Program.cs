/*
 * The start: does what Unity's player does around the scripts. It registers the scenes, loads "Main" as Unity
 * loads build index 0, then reads commands from standard input, one per line, stepping frames and feeding input.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns lines of standard input into commands. Main drops everything after a '#', splits the rest
/// on spaces and hands the words to Run; whatever Run cannot act on is echoed as "unknown". The
/// input commands (click, press, drag, release, key, button, load) each end with one Host.Step, and
/// wait passes a span of seconds to Host.Run. The query commands (texts, show, count, scene) only
/// write through Host.Output. Show uses reflection to print each component's simple public members:
/// Simple picks which types qualify, and Format prints them in the invariant culture.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.RegisterAll();
        Host.LoadScene("Main");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Everything after the first '#' is a comment: "press 1 2 # hi" becomes "press 1 2",
            // and a line holding only a comment becomes empty and is skipped.
            string command = line.Split('#')[0].Trim();
            if (command.Length > 0 && !Run(command.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                Host.Output("unknown: " + command);
        }
    }

    // Runs one command; false for an unknown command or name.
    static bool Run(string[] words)
    {
        // The words after the command are rejoined with single spaces, so names with spaces
        // survive: "click Play Button" gives "Play Button". It is null when only the command is
        // given.
        string argument = words.Length > 1 ? string.Join(" ", words.Skip(1)) : null;
        float x = 0, y = 0;
        // This is true only for exactly two numbers after the command: "press 1.5 -2" sets x=1.5
        // and y=-2. The second word is parsed only if the first one parsed.
        bool point = words.Length == 3 && Number(words[1], out x) && Number(words[2], out y);
        switch (words[0])
        {
            case "wait":
                if (words.Length != 2 || !Number(words[1], out float seconds)) return false;
                Host.Run(seconds);
                return true;
            case "click":
                var button = argument == null ? null : GameObject.Find(argument)?.GetComponent<Button>();
                if (button == null) return false;
                // A button that is not interactable still counts as found and the frame still
                // steps. Only its onClick is skipped, so the command succeeds.
                if (button.interactable) button.onClick.Invoke();
                Host.Step();
                return true;
            case "press":
            // Drag is handled exactly like press: both call Host.Press with the point.
            case "drag":
                if (!point) return false;
                Host.Press(new Vector2(x, y));
                Host.Step();
                return true;
            case "release":
                Host.Release();
                Host.Step();
                return true;
            case "key":
                // Enum.TryParse also accepts plain numbers, so IsDefined is needed to reject
                // values that name no KeyCode, such as "key 9999".
                if (!Enum.TryParse(argument, out KeyCode key) || !Enum.IsDefined(key)) return false;
                Host.KeyDown(key);
                Host.Step();
                return true;
            case "button":
                if (argument == null) return false;
                Host.ButtonDown(argument);
                Host.Step();
                return true;
            case "texts":
                Texts();
                return true;
            case "show":
                var shown = argument == null ? null : GameObject.Find(argument);
                if (shown == null) return false;
                Show(shown);
                return true;
            case "count":
                if (argument == null) return false;
                Host.Output(GameObject.FindGameObjectsWithTag(argument).Length.ToString());
                return true;
            case "scene":
                Host.Output(SceneManager.GetActiveScene().name);
                return true;
            case "load":
                if (argument == null || !Host.HasScene(argument)) return false;
                // Loads now, in place of any load the scripts still have pending (the loading screen's).
                Host.LoadScene(argument);
                Host.Step();
                return true;
            case "peer":
                if (!point) return false;
                // Unlike the input commands, peer takes no Host.Step.
                MultiplayerScene.Peer(x, y);
                return true;
        }
        return false;
    }

    /// <summary>
    /// Parsing uses the invariant culture, so "0.5" reads the same on any machine.
    /// NumberStyles.Float allows a sign, an exponent and surrounding whitespace.
    /// </summary>
    static bool Number(string word, out float value) =>
        float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    static void Texts()
    {
        // Only objects active in the hierarchy are listed. An object carrying more than one kind
        // of text component prints one line for each.
        foreach (var gameObject in Host.SceneObjects.Where(o => o.activeInHierarchy))
        {
            var text = gameObject.GetComponent<Text>();
            var textMeshPro = gameObject.GetComponent<TextMeshProUGUI>();
            var textMesh = gameObject.GetComponent<TextMesh>();
            if (text != null) Host.Output(gameObject.name + ": " + text.text);
            if (textMeshPro != null) Host.Output(gameObject.name + ": " + textMeshPro.text);
            if (textMesh != null) Host.Output(gameObject.name + ": " + textMesh.text);
        }
    }

    static void Show(GameObject gameObject)
    {
        Host.Output(gameObject.name + ": tag=" + gameObject.tag + " active=" + gameObject.activeInHierarchy
            + " position=" + gameObject.transform.position);
        // Transform is left out because its position is already printed on the line above.
        foreach (var component in Host.Components(gameObject).Where(component => !(component is Transform)))
        {
            var type = component.GetType();
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(field => Simple(field.FieldType))
                .Select(field => field.Name + "=" + Format(field.GetValue(component)));
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => Simple(property.PropertyType) && property.GetIndexParameters().Length == 0
                    && !property.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour)))
                .Select(property => property.Name + "=" + Format(property.GetValue(component)));
            Host.Output("  " + type.Name + ": " + string.Join(" ", fields.Concat(properties)));
        }
    }

    /// <summary>
    /// These are the types that print as one value. References, arrays and other structs are left
    /// out of Show.
    /// </summary>
    static bool Simple(Type type) =>
        type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector2) || type == typeof(Vector3);

    /// <summary>
    /// Numbers and vectors are formatted in the invariant culture, and a null value prints as
    /// "null".
    /// </summary>
    static string Format(object value) => value is IFormattable formattable
        ? formattable.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? "null";
}
