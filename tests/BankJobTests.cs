using System;
using UnityEngine;
using Xunit;

/// <summary>The bank: what the hero earned while away, keys and tickets made meanwhile, and its upgrade.</summary>
[Collection("game state")]
public class BankJobTests
{
    const string Bank = Play.Root + "pop_bank";

    [Fact]
    public void TheBankPaysWhatWasWonWhileAwayOnceAndUpgradesForItsPrice()
    {
        // Away for an hour at stage 10, after the two rebirths that open the bank; a key is made
        // every 5 minutes and a dungeon ticket every 10, counted from the last one made.
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        Play.Returning(("gResetCount", 2), ("gSaveTime", now - 3600_000), ("gHeroMonsterKillCount", 9 * 5), ("gCash", 1500),
                       ("gKey", 5), ("gKeyTime", DateTime.Now.AddMinutes(-21).Ticks), ("gDungeonTicket", 0), ("gDungeonTime", now - 31 * 60_000),
                       ("gEventIndex", 7), ("gTutorial", 9008));
        Assert.Equal(9, DEF.gKey);
        Assert.Equal(3, DEF.gDungeonTicket);
        Assert.True(Play.Shown(Bank + "/pop/save"));
        Assert.False(Play.Shown(Bank + "/pop_confirm"));
        int won = int.Parse(Play.Label(Bank + "/pop/save/stage"));
        Assert.True(won > 0);
        Assert.Equal((won / 2).ToString(), Play.Label(Bank + "/pop/save/cash"));

        Play.Tap(Bank + "/pop/save", "OnClick_SaveGet");
        Play.Tap(Bank + "/pop/save", "OnClick_SaveGet");
        long cash = 1500 + won / 2;
        Assert.Equal(cash, DEF.Cash);

        // Level 1 costs 1000 cash; level 2 costs 2000, more than is left.
        Play.Tap(Bank + "/pop/button_up", "OnClick_Upgrade");
        Play.Wait(0.2f);
        Play.Tap(Bank + "/pop/button_cash", "OnClick_Upgrade_Cash");
        Play.Tap(Bank + "/pop_confirm", "OnClick_Buy");
        Assert.Equal(1, DEF.gBankLevel);
        Assert.Equal(cash - 1000, DEF.Cash);
        Play.Tap(Bank + "/pop/button_cash", "OnClick_Upgrade_Cash");
        Play.Tap(Bank + "/pop_confirm", "OnClick_Buy");
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(1, DEF.gBankLevel);
        Assert.Equal(cash - 1000, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void JewelsMergedUpToTheTargetTierWhileAwayAllReachTheBagAsTheBankShows()
    {
        // Away for an hour with the sword below the best sword, so the bank merges each drop up to
        // the target tier 1; 9000 tier-2 jewels leave the bag room for 6000 more, which the bank
        // fills. Every merged drop reaches the bag, not only the last one.
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        Play.Returning(("gResetCount", 2), ("gSaveTime", now - 3600_000), ("gEventIndex", 7), ("gTutorial", 9008),
                       ("gJewel", new[] { "0", "0", "9000", "0", "0", "0", "0", "0", "0" }), ("gJewelTarget", 1), ("gBestSword", 1));
        var won = DEF.gJewel[1];
        Assert.True(won > DEF_Balancing_Jewel.getFromMonster(false) * 10);
        Assert.Equal(DEF_String.ShowShort(won.ToString()), Play.Label(Bank + "/pop/save/jewel"));
        Assert.Empty(Engine.Exceptions);
    }
}
