// Stand-in for Unity's UnityEngine.SceneManagement. There are no scene files: LoadScene takes effect at the end
// of the frame (Engine.RunFrame), which destroys every object and raises sceneLoaded, whose handler in the
// engine's part (example/) builds the new scene's objects.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        private static Scene activa;

        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return activa;
        }

        internal static void Activate(string sceneName)
        {
            activa = new Scene { name = sceneName };
            sceneLoaded?.Invoke(activa, LoadSceneMode.Single);
        }
    }
}
