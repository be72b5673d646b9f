// Stand-in for UnityEngine.SceneManagement: a load replaces the scene at the end of the frame
// (Engine.SceneBuilder builds the new scene's roots; DontDestroyOnLoad objects stay).
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
        public bool isLoaded => true;
    }

    public static class SceneManager
    {
        internal static string activeName = "";
        public static Scene GetActiveScene() => new Scene { name = activeName };
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.LoadScene(sceneName);
    }
}
