using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("game state")]
public class StartTests
{
    [Fact]
    public void TheHostsScenesGoFromTheSplashThroughTheStoryToTheField()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        DEF.gPlayCount = 0;
        Scenes.Start();
        Engine.Run(8);
        Assert.Equal(Scenes.First, SceneManager.GetActiveScene().name);
        for (int i = 0; i < 40 && SceneManager.GetActiveScene().name != "main"; i++)
        {
            Program.Tap("UI Root/Camera/Story", "OnClick_Next");
            Engine.Run(1.1f);
        }
        Assert.Equal("main", SceneManager.GetActiveScene().name);

        Program.Tap("UI Root/Camera/screen_intro", "OnClick_Privacy_OK");
        Program.Tap("UI Root/Camera/screen_intro", "OnClick_Start");
        Engine.Run(3);
        // The first start goes through the shop tutorial, which starts the game behind it.
        GameObject stage = GameObject.Find("UI Root/screen_game/page_field/ui/stage_level/now");
        for (int i = 0; i < 20 && !stage.activeInHierarchy; i++)
        {
            Program.Tap("UI Root/Camera/Tutorial", "OnClick_Next");
            Engine.Run(1.1f);
        }
        Assert.True(stage.activeInHierarchy);
        Assert.Equal(DEF.STAGE.ToString(), stage.GetComponent<UILabel>().text);
        Assert.Empty(Engine.Exceptions);
    }
}
