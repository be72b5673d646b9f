using UnityEngine;
using Xunit;

/// <summary>The field missions, and the event shop's daily stage and repeat missions (job 19).</summary>
[Collection("game state")]
public class MissionJobTests
{
    [Fact]
    public void ADoneMissionPaysItsSoulOnceAndAnUndoneOneNothing()
    {
        var done = new int[17];
        done[2] = 1;   // helmets bought
        Play.Returning(("gSoul", 0), ("gMission", done), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Rows = Play.Field + "pop_mission/pop/Scroll View/Grid/item(Clone)#";
        Play.Tap(Play.Field + "pop_mission", "Open");

        Play.Tap(Rows + "2", "OnClick_GetReward");
        Assert.Equal(0, DEF.Soul);
        Play.Tap(Rows + "3", "OnClick_GetReward");
        Assert.Equal(DEF_MISSION.getMissionReward(2), DEF.Soul);
        Assert.True(DEF.getMissionFinish(2));
        Play.Tap(Rows + "3", "OnClick_GetReward");
        Assert.Equal(DEF_MISSION.getMissionReward(2), DEF.Soul);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheDailyMissionsPayOnceUntilTheServersDayEnds()
    {
        const string Grid = Play.Root + "pop_event/pop_event_shop/tap_starter_package/Scroll View/Grid/";
        Play.Returning(("gCash", 0), ("gHeroMonsterKillCount", 520 * 5), ("gDayMissionTime", 0), ("gManagerLevel", 1),
                       ("gRepeatMission", new[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 }), ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Root + "pop_event", "Open_EventShop");
        // Stage 500 pays 100 and the next asks for stage 1000; the five repeat missions pay 1000.
        Play.Tap(Grid + "item_mission_day_stage", "OnClick_Get");
        Assert.Equal("LV.2 1000 STAGE", Play.Label(Grid + "item_mission_day_stage/name"));
        Play.Tap(Grid + "item_mission_day_repeat", "OnClick_GetReward");
        Assert.Equal(1100, DEF.Cash);

        // The next day starts at the server's midnight, not a second later.
        Play.Wait(2);
        Play.Tap(Grid + "item_mission_day_stage", "OnClick_Get");
        Assert.Equal(1100, DEF.Cash);
        Assert.Equal(1, DEF.gDayMissionIndex);
        Assert.True(Play.Shown(Grid + "item_mission_day_repeat/button_finish"));
        Assert.False(Play.Shown(Grid + "item_mission_day_repeat/button_ing"));
        Assert.Empty(Engine.Exceptions);
    }
}
