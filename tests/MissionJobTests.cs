using UnityEngine;
using Xunit;

/// <summary>The field missions and the event shop's daily stage mission (job 19).</summary>
[Collection("game state")]
public class MissionJobTests
{
    const string DayStage = Play.Root + "pop_event/pop_event_shop/tap_starter_package/Scroll View/Grid/item_mission_day_stage";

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
    public void TheDailyStageMissionPaysOnceUntilTheServersDayEnds()
    {
        Play.Returning(("gCash", 0), ("gHeroMonsterKillCount", 520 * 5), ("gDayMissionTime", 0), ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Root + "pop_event", "Open_EventShop");
        Play.Tap(DayStage, "OnClick_Get");
        Assert.Equal(100, DEF.Cash);
        Assert.Equal("LV.2 1000 STAGE", Play.Label(DayStage + "/name"));

        // The next day starts at the server's midnight, not a second later.
        Play.Wait(2);
        Play.Tap(DayStage, "OnClick_Get");
        Assert.Equal(100, DEF.Cash);
        Assert.Equal(1, DEF.gDayMissionIndex);
        Assert.Empty(Engine.Exceptions);
    }
}
