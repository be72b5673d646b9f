/*
 * Plays the relics bought with soul and the treasure chests opened with keys, through their
 * popups. Each test loads a returning player's save with a few DEF fields set and buys until the
 * currency runs short. It then checks the DEF values, the labels the popups show, and the shared
 * alert's text when a buy is refused. BossRuns reads the boss dungeon's daily count from the
 * dungeon list, so it can be called both before and after the relic is bought.
 */
using UnityEngine;
using Xunit;

/// <summary>Relics bought with soul, and treasure chests opened with keys.</summary>
[Collection("game state")]
public class RelicJobTests
{
    const string Alert = "UI Root/Camera/pop/pop/text";

    [Fact]
    public void ARelicTakesItsPriceInSoulAndRisesALevelUntilTheSoulRunsOut()
    {
        Play.Returning(("gSoul", 6000), ("gNewBestStage", 2500), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Relics = Play.Root + "pop_relics";
        Play.Tap(Relics, "Open");
        Play.Tap(Relics, "OnClick_Relics2000");
        Assert.Equal("5000", Play.Label(Relics + "/pop_confirm/pop/cash"));
        Play.Tap(Relics + "/pop_confirm/pop", "OnClick_Buy");
        // 6000 soul less the 5000 shown on the confirm leaves 1000, and relic 0 reaches level 1.
        Assert.Equal(1000, DEF.Soul);
        Assert.Equal(1, DEF.gRelic[0]);
        Assert.Equal("LV.1", Play.Label(Relics + "/pop/Scroll View/Grid/item_relic_1/level"));

        // The next level costs 4000: the alert shows and nothing is taken.
        Play.Tap(Relics, "OnClick_Relics2000");
        Play.Tap(Relics + "/pop_confirm/pop", "OnClick_Buy");
        Assert.True(Play.Shown(Alert));
        Assert.Equal("alert/alert_less_soul", Play.Label(Alert));
        Assert.Equal(1000, DEF.Soul);
        Assert.Equal(1, DEF.gRelic[0]);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AChestTakesItsKeysAndPaysItsRewardOnceAndTooFewKeysShowTheAlert()
    {
        Play.Returning(("gKey", 10), ("gTreasure", new[] { 4, 4, 0, 0, -1 }), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Treasure = Play.Field + "pop_treasure";
        Assert.False(Play.Shown(Treasure));
        Play.Tap(Treasure, "Open");
        Assert.False(Play.Shown(Treasure + "/pop_treasure_result"));
        Assert.Equal("2", Play.Label(Treasure + "/pop/treasure_1/count"));

        // The best chest takes 7 keys; with no accessory owned it gives accessory 5.
        Play.Tap(Treasure + "/pop/treasure_1", "OnClick_One");
        // 10 keys less 7 leaves 3, too few for the second chest below.
        Assert.Equal(3, DEF.gKey);
        Assert.True(Play.Shown(Treasure + "/pop_treasure_result/pop/title_2/accesory"));
        Play.Tap(Treasure + "/pop_treasure_result/pop/title_2", "OnClick_getReward");
        // The accessory lands in the first slot, and the second slot stays empty at -1.
        Assert.Equal(new[] { 5, -1 }, DEF.gAccesory[..2]);
        Assert.False(Play.Shown(Treasure + "/pop_treasure_result"));
        Assert.Equal("1", Play.Label(Treasure + "/pop/treasure_1/count"));

        Play.Tap(Treasure + "/pop/treasure_1", "OnClick_One");
        Assert.Equal("alert/alert_less_key", Play.Label(Alert));
        Assert.Equal(3, DEF.gKey);
        Assert.Equal(new[] { 5, -1 }, DEF.gAccesory[..2]);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ABossRelicRaisesTheBossDungeonsDailyMaximumByItsLevel()
    {
        // Best stage 3000: 10 boss runs a day, and one for each 20 stages past 1500.
        Play.Returning(("gSoul", 6000), ("gNewBestStage", 3000), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Relics = Play.Root + "pop_relics";
        // The maximum is 10 + (3000 - 1500) / 20 = 10 + 75 = 85 runs a day, and none are used yet.
        Assert.Equal("0 / 85", BossRuns());

        Play.Tap(Relics, "Open");
        Assert.False(Play.Shown(Relics + "/pop_confirm"));
        Play.Tap(Relics, "OnClick_Left_Right");
        Play.Tap(Relics, "OnClick_Relics3000_Boss");
        Play.Tap(Relics + "/pop_confirm/pop", "OnClick_Buy");
        // The boss relic also takes 5000 of the 6000 soul, and its level is kept in gRelic[10].
        Assert.Equal((1000, 1), (DEF.Soul, DEF.gRelic[10]));
        Assert.Equal("LV.1", Play.Label(Relics + "/pop_boss/Scroll View/Grid/item_relic_1/level"));
        Play.Tap(Relics, "OnClick_Close");
        // Boss relic level 1 adds one run to the maximum, raising it from 85 to 86.
        Assert.Equal("0 / 86", BossRuns());
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The boss dungeon's runs today and its daily maximum, as the dungeon list shows them.</summary>
    static string BossRuns()
    {
        // Each call opens the dungeon list from the field and closes it again, so it can run both
        // before the relics popup opens and after it closes.
        const string Dungeons = Play.Field + "pop_select_dungeon";
        Play.Tap(Dungeons, "Open");
        Play.Tap(Dungeons + "/pop_select_dungeon_mode", "OnClick_GoDungeon");
        Play.Tap(Dungeons, "OnClick_Select_Dungeon3");
        string runs = Play.Label(Dungeons + "/pop_dungeon/list_3/focus/hp");
        Play.Tap(Dungeons, "OnClick_Close");
        return runs;
    }
}
