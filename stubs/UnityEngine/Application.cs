// Stand-in for UnityEngine.Application, Debug, Resources and TextAsset: the player's platform facts, the log
// (printed through Host.Output) and text files shipped in a Resources folder beside the program.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        // The game's target.
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static SystemLanguage systemLanguage => Host.SystemLanguage;

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(Host.PersistentDataPath);
                return Host.PersistentDataPath;
            }
        }

        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            Host.QuitRequested = true;
            Host.Output?.Invoke("log: Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Output?.Invoke("log: " + message);

        public static void LogError(object message) => Host.Output?.Invoke("log: " + message);
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Load(path) as T;

        // A text file Resources/<path>.* beside the program, or null.
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(folder))
                return null;
            string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
            if (file == null)
                return null;
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }
}
