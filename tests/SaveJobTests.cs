using System;
using System.Diagnostics;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

/// <summary>
/// The save through the start: quit and start again, the settings' sound, the hero page's auto
/// weapon, backup, recovery by ranking ID with the device's restart, and a first start that
/// restores a backup by ID.
/// </summary>
[Collection("game state")]
public class SaveJobTests
{
    const string Setting = Play.Field + "pop_setting";
    const string Recovery = Setting + "/pop/pop_recovery";

    [Fact]
    public void AQuitGameStartsAgainWhereItWasLeft()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7));
        Play.Wait(20);
        int kills = DEF.gHeroMonsterKillCount;
        Assert.True(kills > 12);

        Program.Quit();
        Play.Start();

        Assert.True(DEF.gHeroMonsterKillCount >= kills);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheSoundSwitchedOffStaysOffAfterARestart()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gSound_ON", 1));
        Play.Tap(Setting, "Open");
        Play.Tap(Setting, "OnClick_Sound");

        Play.Start();
        Play.Tap(Setting, "Open");

        Assert.Equal(0, DEF.gSound_ON);
        Assert.Equal("setting_icon_6_1", Program.Find(Setting + "/pop/sound/back/icon").GetComponent<UISprite>().spriteName);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheAutoWeaponSwitchedOnStaysOnAfterARestart()
    {
        const string Hero = Play.Root + "page_hero";
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gManagerLevel", 1));
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoHero");
        Play.Tap(Hero, "OnClick_AutoOff");
        Play.Tap(Hero, "OnClick_AutoOK");
        Assert.True(Play.Shown(Hero + "/list_auto/button_on"));
        Program.Quit();

        Play.Start();
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoHero");
        Assert.True(Play.Shown(Hero + "/list_auto/button_on"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ABackupIsRecoveredOnAnotherPhoneByItsIdAndTheRestartStartsFromIt()
    {
        BackUpOnAnotherPhone("knight7");

        // This phone: a game of its own with no ranking ID asks for the backup of that ID.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 5));
        Play.Tap(Setting, "Open");
        Play.Tap(Recovery, "Open");
        Play.Do("type " + Recovery + "/pop/recovery/Input knight7");
        Play.Tap(Recovery, "OnClick_Recovery");
        Play.Wait(1.5f);
        Assert.True(Play.Shown(Recovery + "/pop/success"));

        // Settings again: the server has it ready; recovery loads it, and the player restarts.
        Play.Tap(Recovery, "Close");
        Play.Tap(Setting, "Open");
        Play.Tap(Recovery, "Open");
        Play.Wait(0.5f);
        Assert.True(Play.Shown(Recovery + "/pop/load_success"));
        Play.Tap(Recovery, "OnClick_Restart");
        Assert.True(Engine.QuitRequested);
        Program.Quit();

        Play.Start();
        Assert.Equal(77777, DEF.Cash);
        Assert.Equal("knight7", DEF.gRankingID);
        Assert.Equal("101", Play.Label(Play.Field + "ui/stage_level/now"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ANewFirstStartRestoresByIdABackupTheServerKeptFromAnEarlierRun()
    {
        BackUpOnAnotherPhone("knight8");

        // The server's next run (a process of its own, from the same saves file), then a first start.
        int port = Play.FreePort();
        using Process server = Process.Start("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + "\" " + port);
        try
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
            Play.AwaitListening(port);
            Play.NewGame();
            Play.Wait(8);
            Play.Tap("UI Root/Camera/Story", "OnClick_LoadEventVersion");
            Play.Wait(3);
            Play.Do("type UI Root/Camera/Story/pop_load_event_fromID/input knight8");
            Play.Tap("UI Root/Camera/Story", "OnClick_Load_EventData_From_ID");
            Play.Wait(3);
            Play.Tap("UI Root/Camera/screen_intro", "OnClick_Privacy_OK");
            Play.Tap("UI Root/Camera/screen_intro", "OnClick_Start");
            Play.Wait(4);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server);
            server.Kill();
        }

        Assert.Equal(77777, DEF.Cash);
        Assert.Equal("knight8", DEF.gRankingID);
        Assert.Equal("101", Play.Label(Play.Field + "ui/stage_level/now"));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>A game at stage 101 with 77777 cash sends its backup from the settings, on another phone.</summary>
    static void BackUpOnAnotherPhone(string rankingId)
    {
        Environment.SetEnvironmentVariable("DEVICE_ID", "old-phone");
        try
        {
            Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", rankingId), ("gCash", 77777), ("gHeroMonsterKillCount", 500));
            Play.Tap(Setting, "Open");
            Play.Tap(Setting, "OnClick_SendData_ToVelmeBex");
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEVICE_ID", null);
        }
    }
}
