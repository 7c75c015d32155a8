// Stand-in for UnityEngine.SceneManagement (Scene, SceneManager, LoadSceneMode) and UnityEngine.AsyncOperation:
// scenes are the builders the host registers; a load switches at the end of the frame (members the game uses).
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        internal Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }
    }

    public static class SceneManager
    {
        // Fired after the scene is built and its objects' Awake/OnEnable ran.
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene(Host.activeSceneName);

        // Switches at the end of this frame.
        public static void LoadScene(string sceneName) => Host.RequestScene(sceneName, LoadSceneMode.Single, null);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);

        // progress rises 0.1 a frame up to 0.9, then the scene switches (progress 1).
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation operation = new AsyncOperation();
            Host.RequestScene(sceneName, mode, operation);
            return operation;
        }

        internal static void FireSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            if (sceneLoaded == null)
                return;
            foreach (UnityAction<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
            {
                try
                {
                    handler(scene, mode);
                }
                catch (System.Exception exception)
                {
                    Host.ReportException(exception, handler.Target ?? handler.Method.DeclaringType, handler.Method.Name);
                }
            }
        }

        internal static void ClearHandlers() => sceneLoaded = null;
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
    }
}
