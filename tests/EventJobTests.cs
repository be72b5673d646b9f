using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The three-package event and its daily bonus, timed by the server's clock.</summary>
[Collection("game state")]
public class EventJobTests
{
    [Fact]
    public void TheEventCountsItsDaysOnTheServerClockAndItsDailyBonusPaysOnce()
    {
        Play.Returning(("gCash", 0), ("gEventIndex", 7), ("gTutorial", 9008));
        const string Three = Play.Root + "pop_event/pop_event_three";
        Play.Tap(Play.Root + "pop_event", "Open_NewYearEvent");
        Play.Wait(0.5f);
        // data.txt gives the event 14 days from the server's start.
        Assert.Equal("Day-13", Play.Label(Three + "/time"));

        Play.Tap(Three, "OpenBonusPOP");
        Play.Tap(Three + "/pop_event_three_bonus/button", "OnClick_GetBonus");
        Assert.Equal(3000, DEF.Cash);
        Play.Wait(0.5f);
        // Taken for today: the button gives way to the time left in the server's day.
        Assert.False(Play.Shown(Three + "/pop_event_three_bonus/button"));
        Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), Play.Label(Three + "/pop_event_three_bonus/time"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnEventCostumeOnTheGuardPageOpensTheEventOfferNotACashUnlock()
    {
        Play.Returning(("gCash", 100000), ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoGuard");
        Play.Tap(Play.Root + "page_guard", "OnClick_Tap1");
        Play.Tap(Play.Root + "page_guard/Scroll View1/Grid/item(Clone)#32", "OnClick_UP");   // armor 31
        Assert.True(Play.Shown(Play.Root + "pop_event/pop_event_costume"));
        Assert.Equal(0, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 31));
        Assert.Equal(100000, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }
}
