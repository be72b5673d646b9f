using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scenes are not written; each one is built here from the root objects that carried
    /// the scripts nothing in src/ creates or looks up. Everything else is found by the code itself.
    /// </summary>
    public static class Scenes
    {
        public const string First = "start";

        public static void Build(string name)
        {
            if (name == First)
            {
                // Answers the device's SetDeviceInfo callback (MyLicense.Awake asks for it).
                new GameObject("MyLicense").AddComponent<MyLicense>();
                // The splash: its Awake finds UI Root/Camera/Story, its Update hands on to Story.
                GameObject.Find("UI Root/Camera/screen_grade").AddComponent<screen_grade>();
            }
            else if (name == "main")
            {
                // RootInit.Awake runs Init, which finds every page under Camera and screen_game.
                new GameObject("UI Root").AddComponent<RootInit>();
            }
        }

        /// <summary>Starts the game the way Unity does: the first scene, with later loads built here.</summary>
        public static void Start()
        {
            Engine.SceneBuilder = Build;
            Build(First);
        }
    }
}
