/*
 * Plays the field's mission rewards and the event shop's daily missions through the UI. Each test
 * loads a returning player's save with a few DEF fields overridden, taps through the pages and
 * reads the results back from DEF and the labels shown. Row paths end in item(Clone)#N, where N is
 * the mission index plus one, and every test ends by asserting that no engine exception was
 * logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The field missions, and the event shop's daily stage and repeat missions.</summary>
[Collection("game state")]
public class MissionJobTests
{
    [Fact]
    public void ADoneMissionPaysItsSoulOnceAndAnUndoneOneNothing()
    {
        // One flag per mission, and only mission 2 is set, so the test has a done and an undone
        // mission side by side.
        var done = new int[17];
        done[2] = 1;   // helmets bought
        Play.Returning(("gSoul", 0), ("gMission", done), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Rows = Play.Field + "pop_mission/pop/Scroll View/Grid/item(Clone)#";
        Play.Tap(Play.Field + "pop_mission", "Open");

        // Row 2 is mission 1, which is not done, so the tap pays nothing and soul stays at 0.
        Play.Tap(Rows + "2", "OnClick_GetReward");
        Assert.Equal(0, DEF.Soul);
        Play.Tap(Rows + "3", "OnClick_GetReward");
        Assert.Equal(DEF_MISSION.getMissionReward(2), DEF.Soul);
        Assert.True(DEF.getMissionFinish(2));
        // The mission is now marked finished, so a second tap on the paid row must leave soul at
        // the single reward.
        Play.Tap(Rows + "3", "OnClick_GetReward");
        Assert.Equal(DEF_MISSION.getMissionReward(2), DEF.Soul);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void CombiningRingsBuyingAPetAndAnHonorUpgradeEachDoTheirMission()
    {
        // There are 150 accessory slots, with -1 in the empty ones. Rings 0, 1 and 2 fill the
        // first three rows, which are selected below.
        int[] rings = Enumerable.Repeat(-1, 150).ToArray();
        rings[0] = 0; rings[1] = 1; rings[2] = 2;
        var offers = new[] { new[] { 35, scroll_item_pet_buy.CURRENCY_CASH, 600 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 } };
        Play.Returning(("gAccesory", rings), ("gPetBuyList", offers), ("gSoul", 50), ("gCash", 1000), ("gEmble", "5000"),
                       ("gMission", new int[17]), ("gRepeatMission", new int[10]), ("gManagerLevel", 1), ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Field, "OnClick_Accesory");
        Play.Tap(Play.Root + "page_accesory", "OnClick_MakeMode");
        foreach (int row in new[] { 0, 1, 2 })
            Play.Tap(Play.Root + "page_accesory/Scroll View/Grid/" + row, "OnClick_Item");
        Play.Tap(Play.Root + "page_accesory", "OnClick_Make");
        // The ring combine is also the first of the event shop's daily repeat missions.
        Assert.Equal(1, DEF.gRepeatMission[(int)DEF_MISSION.REPEAT.MISSION_1_RING]);
        Play.Tap(Play.Field, "OnClick_GoPet");
        Play.Tap(Play.Root + "page_pet", "OnClick_Tap3");
        Play.Tap(Play.Root + "page_pet/pop_pet_buy/Grid/pet_list(Clone)", "OnClick_Buy");
        Play.Tap(Play.Root + "page_pet/pop_confirm", "OnClick_Buy");
        Play.Wait(1);
        Play.Tap(Play.Field, "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade/in_page_upgrade/Scroll View/Grid/item(Clone)#6/button", "OnClick_LevelUP");

        // Missions 1 (buy pets), 4 (combine rings) and 5 (upgrade honor item) pay 100 soul each.
        Play.Tap(Play.Field + "pop_mission", "Open");
        foreach (int mission in new[] { 1, 4, 5 })
            Play.Tap(Play.Field + "pop_mission/pop/Scroll View/Grid/item(Clone)#" + (mission + 1), "OnClick_GetReward");
        Assert.Equal(300, DEF.Soul);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheDailyMissionsPayOnceUntilTheServersDayEnds()
    {
        const string Grid = Play.Root + "pop_event/pop_event_shop/tap_starter_package/Scroll View/Grid/";
        // 520 * 5 kills counts the same way as ResetJobTests' 2020 * 5 for stage 2021, so the
        // player stands past stage 500. The first five repeat missions are marked done.
        Play.Returning(("gCash", 0), ("gHeroMonsterKillCount", 520 * 5), ("gDayMissionTime", 0), ("gManagerLevel", 1),
                       ("gRepeatMission", new[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 }), ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Root + "pop_event", "Open_EventShop");
        // Stage 500 pays 100 and the next asks for stage 1000; the five repeat missions pay 1000.
        Play.Tap(Grid + "item_mission_day_stage", "OnClick_Get");
        Assert.Equal("LV.2 1000 STAGE", Play.Label(Grid + "item_mission_day_stage/name"));
        Play.Tap(Grid + "item_mission_day_repeat", "OnClick_GetReward");
        // The 1100 is 100 from the stage mission plus 1000 from the repeat missions, starting from
        // 0 cash.
        Assert.Equal(1100, DEF.Cash);

        // The next day starts at the server's midnight, not a second later.
        Play.Wait(2);
        // The next stage mission asks for stage 1000, so this tap pays nothing and the index stays
        // at 1.
        Play.Tap(Grid + "item_mission_day_stage", "OnClick_Get");
        Assert.Equal(1100, DEF.Cash);
        Assert.Equal(1, DEF.gDayMissionIndex);
        Assert.True(Play.Shown(Grid + "item_mission_day_repeat/button_finish"));
        Assert.False(Play.Shown(Grid + "item_mission_day_repeat/button_ing"));
        Assert.Empty(Engine.Exceptions);
    }
}
