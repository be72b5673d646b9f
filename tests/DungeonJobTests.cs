using UnityEngine;
using Xunit;

/// <summary>
/// Dungeons from the field's dungeon list: an entry for a ticket and a clear's reward.
/// </summary>
[Collection("game state")]
public class DungeonJobTests
{
    const string Dungeons = Play.Field + "pop_select_dungeon";

    [Fact]
    public void ADungeonEntrySpendsOneTicketAndItsClearPaysItsSoul()
    {
        // The time dungeon's monster has no HP left from the last run: it falls at once.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gDungeonTicket", 10), ("gDungeon1HP", "0"));
        Play.Tap(Dungeons, "Open");
        Play.Tap(Dungeons, "OnClick_Go_Dungeon1");
        Play.Wait(8);
        Assert.Equal("9 / 10", Play.Label(Dungeons + "/pop_dungeon/ticket"));
        Assert.Equal("20", Play.Label(Dungeons + "/pop_dungeon/list_1/focus/button_reward/reward"));

        Play.Tap(Dungeons, "OnClick_OpenReward1");
        Assert.Equal(20, DEF.Soul);
        Assert.Equal(1, DEF.gDungeon1LV);
        Assert.Empty(Engine.Exceptions);
    }
}
