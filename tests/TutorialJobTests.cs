using System;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The tutorials: the shop tutorial of a new game, the hero tutorial that the first field
/// event (a sale at shop 3) opens, and the field's talk box.
/// </summary>
[Collection("game state")]
public class TutorialJobTests
{
    const string Pages = "UI Root/Camera/Tutorial";

    [Fact]
    public void TheShopTutorialOfANewGameEndsAs9001WithTheFirstEvent()
    {
        DEF_DEVICE.gNowUpdateCode = 0;
        Play.NewGame();
        Play.Wait(8);
        // The splash's version check has the server's answer: the version the device runs.
        Assert.Equal(215, DEF_DEVICE.gNowUpdateCode);
        // A first start asks whether to play the story or restore the event version's game.
        Play.Tap("UI Root/Camera/Story/StoryCheckFirst", "OnClick_StartStory");
        for (int i = 0; i < 40 && SceneManager.GetActiveScene().name != "main"; i++)
        {
            Play.Tap("UI Root/Camera/Story", "OnClick_Next");
            Play.Wait(1.1f);
        }
        Play.Tap("UI Root/Camera/screen_intro", "OnClick_Privacy_OK");
        Play.Tap("UI Root/Camera/screen_intro", "OnClick_Start");
        Play.Wait(3);
        // Pages 13, 17 and 20 wait for the button they point at: ten taps raise the village, then
        // the first two shops are built.
        for (int i = 0; i < 40 && DEF.gTutorial == Tutorial.SHOP; i++)
        {
            string page = Play.Label(Pages + "/text");
            if (page.EndsWith("_13")) for (int tap = 0; tap < 11; tap++) Play.Tap(Pages, "OnClick_Shop_1");
            else if (page.EndsWith("_17")) Play.Tap(Pages, "OnClick_Shop_2");
            else if (page.EndsWith("_20")) Play.Tap(Pages, "OnClick_Shop_3");
            else Play.Tap(Pages, "OnClick_Next");
            Play.Wait(page.EndsWith("_13") ? 2.5f : 1.1f);
        }

        Assert.Equal(9001, DEF.gTutorial);
        Assert.False(Play.Shown(Pages));
        Assert.Equal(DEF_EVENT.EVENT1_SHOP, DEF.Event);
        Assert.StartsWith("[FFFFFF]Sell Sharp Ax", Play.Label(Play.Field + "ui/field_event_mission/text_show"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ASaleAtShop3FinishesTheFirstEventAndTheHeroTabThenOpensTheHeroTutorial()
    {
        // Shops 0 to 3 built; shop 3's sale (7 s) was started 8 s before the start.
        int[][] village = Enumerable.Range(0, 25).Select(i => new[] { i <= 3 ? 1 : 0, 0 }).ToArray();
        long[] sales = new long[25];
        sales[3] = DateTime.Now.Ticks - 8 * TimeSpan.TicksPerSecond;
        Play.Returning(("gTutorial", 9001), ("gEvent", 1), ("gEventIndex", 0), ("gCash", 0), ("gVillage", village), ("gVillageTime", sales));

        Assert.Equal(0, DEF.GetBuildingTime(3));
        Assert.Equal(1, DEF.EventCount);
        Play.Tap(Play.Field + "ui/field_event_mission", "OnClick_GetReward");
        Play.Wait(1);
        Assert.Equal(100, DEF.Cash);
        Assert.Equal(1, DEF.gEventIndex);

        Play.Tap(Play.Field, "OnClick_GoHero");
        Assert.True(Play.Shown(Pages));
        Assert.Equal(Tutorial.HERO, DEF.gTutorial);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ARingSetIntoASlotAndAnHonorLevelUpEachClearTheirTalkBoxStepForItsReward()
    {
        const string Box = Play.Field + "field/field_text/";
        const string Reward = Box + "pop_field_tutorial";
        int[] rings = Enumerable.Repeat(-1, 150).ToArray();
        rings[0] = 0;
        Play.Returning(("gTutorialTalkBox", 2), ("gEvent", 8), ("gAccesory", rings), ("gCash", 0), ("gEmble", "5000"),
                       ("gEventIndex", 7), ("gTutorial", 9008));

        Play.Tap(Play.Field, "OnClick_Accesory");
        Play.Tap(Play.Root + "page_accesory/Scroll View/Grid/0", "OnClick_Item");
        Play.Tap(Box, "OnClick_Open");
        Assert.True(Play.Shown(Reward + "/icon_ring/text/yes"));
        Play.Tap(Reward, "OnClick_Reward");
        Assert.Equal(3, DEF.gTutorialTalkBox);
        Assert.Equal(2000, DEF.Cash);

        Play.Tap(Play.Field, "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade/in_page_upgrade/Scroll View/Grid/item(Clone)#6/button", "OnClick_LevelUP");
        Play.Tap(Box, "OnClick_Open");
        Assert.True(Play.Shown(Reward + "/icon_emblem/text/yes"));
        Play.Tap(Reward, "OnClick_Reward");
        Assert.Equal(4, DEF.gTutorialTalkBox);
        Assert.Equal(4000, DEF.Cash);
        Assert.False(Play.Shown(Box));
        Assert.Empty(Engine.Exceptions);
    }
}
