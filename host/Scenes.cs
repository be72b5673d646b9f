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
                // Objects that the scene held switched off until the code shows them.
                Inactive("UI Root/Camera/Story/story/loading");
                // Answers the device's SetDeviceInfo callback (MyLicense.Awake asks for it).
                new GameObject("MyLicense").AddComponent<MyLicense>();
                // The splash: its Awake finds UI Root/Camera/Story, its Update hands on to Story.
                GameObject.Find("UI Root/Camera/screen_grade").AddComponent<screen_grade>();
            }
            else if (name == "main")
            {
                // Popups the scene held switched off, with the scripts that inspector links point at.
                Inactive("UI Root/screen_game/pop_ranking").AddComponent<pop_ranking>();
                Inactive("UI Root/screen_game/page_field/pop_select_dungeon");
                Inactive("UI Root/Camera/Tutorial");
                Inactive("UI Root/screen_game/page_field/tutorial_manager");
                // RootInit.Awake runs Init, which finds every page under Camera and screen_game.
                GameObject.Find("UI Root").AddComponent<RootInit>();
                // Receives the ad network's answers by its name (MyTnk asks for it).
                new GameObject("MyTnk_Handler").AddComponent<MyTnk_Handler>();
            }
        }

        static GameObject Inactive(string path)
        {
            GameObject held = GameObject.Find(path);
            held.SetActive(false);
            return held;
        }

        /// <summary>Starts the game the way Unity does: the first scene, with later loads built here.</summary>
        public static void Start()
        {
            Engine.SceneBuilder = Build;
            UnityEngine.SceneManagement.SceneManager.LoadScene(First);
            Engine.Frame();
        }
    }
}
