using UnityEngine;
using Xunit;

/// <summary>
/// Dungeons from the field's dungeon list: an entry for a ticket and a clear's reward; PvP against
/// the soul weapons that the stand-in server keeps.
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

    [Fact]
    public void APvpWinAddsToTheStreakAndThePointsAndALossEndsTheStreak()
    {
        // A grade-4 first sword (ATT 5 + 120 x 16) fells a soul-mode hero (16000 HP) at a blow.
        const string Pvp = Dungeons + "/pop_select_dungeon_pvp", Hero = Dungeons + "/pop_hero_soulweapon/";
        Play.Returning(("gRankingID", "pvper"), ("gBestSword", 34), ("gTutorial", 9008), ("gEventIndex", 7),
            ("gPVPWin", 2), ("gSoulWeaponSword", new[] { "100@0@0@0@4@1@0@" }));
        Play.Tap(Dungeons, "Open");
        Play.Tap(Dungeons + "/pop_select_dungeon_mode", "OnClick_GoPVP");

        // The first entry sends the worn pieces; alone on the server, the player meets his own.
        Play.Tap(Pvp, "OnClick_First");
        Play.Wait(1);
        Assert.Equal("pvper", DEF.gPVPUser);
        Play.Tap(Pvp, "OnClick_StartPVPTicket");
        Play.Wait(8);
        Assert.Equal((4, 3), (DEF.gPVPTicket, DEF.gPVPWin));
        Assert.StartsWith("[ffdd00]1003P", Play.Label(Pvp + "/pop/pop_pvp_reward/reward/point"));
        Play.Tap(Pvp + "/pop/pop_pvp_reward", "OnClick_Get");
        Assert.Equal(4, DEF.gSoulItemBase);   // the reward of a third win
        Play.Wait(1);

        // Without his sword he meets the copy fetched with it, falls at its first blow, and the streak ends.
        Play.Tap(Pvp, "OnClick_OpenHeroWeapon");
        Play.Tap(Hero + "pop/icon_sword", "OnClick_Icon");
        Play.Tap(Hero + "pop_soul_list/pop", "OnClick_Off");
        Play.Tap(Hero + "pop_soul_list/pop", "OnClick_Close");
        Play.Tap(Pvp, "OnClick_CloseHeroWeapon");
        Play.Tap(Pvp, "OnClick_StartPVPTicket");
        Play.Wait(8);
        Assert.Equal((3, 0, 3), (DEF.gPVPTicket, DEF.gPVPWin, pop_pvp_reward.gLastWin));
        Assert.True(Play.Shown(Pvp + "/pop/pop_pvp_reward/fail"));
        Assert.Empty(Engine.Exceptions);
    }
}
