using System;
using System.Diagnostics;
using System.IO;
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
        Assert.False(Play.Shown(Dungeons + "/pop_soul_field") || Play.Shown(Dungeons + "/pop_dungeon/pop_auto_upgrade"));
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

    [Fact]
    public void APaidPvpSearchThatTheServerAnswersWithNoOpponentOffersToSearchAgain()
    {
        // A server of its own, holding no player's soul weapons, answers each opponent search with an error.
        const string Pvp = Dungeons + "/pop_select_dungeon_pvp", Pop = Pvp + "/pop/";
        Play.Returning(("gRankingID", "loner"), ("gPVPUser", "gone"), ("gCash", 50), ("gBestSword", 34),
            ("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Dungeons, "Open");
        int port = Play.FreePort();
        using Process server = Process.Start("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + "\" " + port);
        try
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
            Play.AwaitListening(port);
            Play.Tap(Dungeons + "/pop_select_dungeon_mode", "OnClick_GoPVP");
            Play.Wait(1);
            Play.Tap(Pvp, "OnClick_StartSearchConfirm");
            Play.Tap(Pvp, "OnClick_StartSearch");
            Play.Wait(1);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server);
            server.Kill();
        }

        Assert.Equal(0, DEF.Cash);
        Assert.False(Play.Shown(Pop + "pop_pvp_load"));
        Assert.True(Play.Shown(Pop + "pop_pvp_search_again"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheBossDungeonStartsItsDayAndLeavingItKeepsTheTimeDungeonsMonster()
    {
        // A manager's first boss entry starts the boss day (a server round trip behind a wait panel).
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "tester"), ("gManagerLevel", 1),
            ("gDungeonTicket", 10), ("gDungeonTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()), ("gDungeon3Time", 0L), ("gDungeon1HP", "50000"));
        Play.Tap(Dungeons, "Open");
        Play.Tap(Dungeons + "/pop_select_dungeon_mode", "OnClick_GoDungeon");
        Play.Tap(Dungeons, "OnClick_Go_Dungeon3");
        Play.Tap(Dungeons, "OnClick_Go_Dungeon3");
        Play.Wait(1);
        Assert.True(DEF.gDungeon3Time > 0);
        Play.Tap(Dungeons, "OnClick_Go_Dungeon3");
        Play.Wait(4);
        Assert.True(Play.Shown(Dungeons + "/dungeon_3"));
        Assert.Equal((9, 1), (DEF.gDungeonTicket, DEF.gDungeon3Count));

        // Stopped and left, the boss run leaves the time dungeon's monster as it was.
        Play.Tap(Dungeons + "/dungeon_3/pop_stop", "Play");
        Play.Tap(Dungeons + "/dungeon_3", "OnClick_IngOut");
        Play.Wait(2);
        Assert.True(Play.Shown(Dungeons + "/pop_dungeon"));
        Assert.Equal("50000", DEF.gDungeon1HP.ToString());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnAutoSoulRunPaysItsStoneOnceTheGaugeIsFullAndGoesOnForTenBaseItems()
    {
        // A grade-4 sword fells the soul dungeon's first monster, the tenth of its gauge.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "tester"), ("gBestSword", 34),
            ("gSoulWeaponSword", new[] { "100@0@0@0@4@1@0@" }), ("gAutoDungeonSoul", 1), ("gSoulItemBase", 30),
            ("gDungeonSoulGage", new[] { 9, 0, 0, 0, 0, 0, 0, 0, 0, 0 }),
            ("gDungeonSoulRewardSort", new[] { (int)DEF.SoulStone.CRT, 0, 0, 0, 0, 0, 0, 0, 0, 0 }),
            ("gDungeonTicket", 10), ("gDungeonTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()));
        Play.Tap(Dungeons, "Open");
        Play.Tap(Dungeons + "/pop_select_dungeon_mode", "OnClick_GoSoulDungeon");
        Play.Tap(Dungeons, "OnClick_Go_SoulDungeon");
        for (int i = 0; i < 10 && !Play.Shown(Dungeons + "/dungeon_4"); i++) Play.Wait(0.5f);
        Play.Wait(1.5f);
        Assert.False(Play.Shown(Dungeons + "/dungeon_4/pop_continue"));

        // The kill, the result, a second, the continue's five seconds: the stone is paid once and
        // the next run costs 10 base items.
        for (int i = 0; i < 30 && DEF.gSoulItemBase == 30; i++) Play.Wait(0.5f);
        Assert.Equal(1, DEF.GetSoulStoneListCount(DEF.SoulStone.CRT));
        Assert.Equal(20, DEF.gSoulItemBase);
        Play.Tap(Dungeons + "/dungeon_4", "OnClick_Finish");
        Play.Wait(2);
        Assert.True(Play.Shown(Dungeons + "/pop_dungeon"));
        Assert.Equal("20", Play.Label(Dungeons + "/pop_hero_soulweapon/pop/up/base"));
        Assert.Empty(Engine.Exceptions);
    }
}
