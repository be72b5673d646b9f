/*
 * Each test restores a returning player through Play.Returning, drives the game by tapping named
 * handlers on UI objects found by path, lets simulated time pass with Play.Wait, then checks the
 * stored counters, currencies and labels and that Engine recorded no exceptions. The Korean-phone
 * test sets DEVICE_LANGUAGE only for its taps and clears it in finally, so the other tests sharing
 * the "game state" collection run without it.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Rewarded videos and offerwalls: the skills' free videos, the shop's free cash, the Tapjoy
/// balance paid at the start and the offerwall buttons of a Korean phone.
/// </summary>
[Collection("game state")]
public class AdJobTests
{
    const string Shop = Play.Root + "page_shop";
    const string CashReward = Shop + "/pop_shop_cash";

    [Fact]
    public void SixFreeSkillVideosInOneSessionGiveFiveUsesAndRefuseTheSixth()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gSkillSPDFreeCount", 0));
        // Taken before the taps, so the check below counts only this session's videos: five paid,
        // the sixth adds nothing.
        long videos = DEF.gAverageUnity;
        Play.Tap(Play.Root + "pop_skill", "Open");
        // Six taps with half a second after each; the count stops at 5 and the label reads "5 /
        // 5".
        for (int i = 0; i < 6; i++)
        {
            Play.Tap(Play.Root + "pop_skill", "OnClick_Free");
            Play.Wait(0.5f);
        }

        Assert.Equal(5, DEF.gSkillSPDFreeCount);
        Assert.Equal(videos + 5, DEF.gAverageUnity);
        Assert.Equal("5 / 5", Play.Label(Play.Root + "pop_skill/pop/button_buy_free/wait_time/count"));
        Assert.True(Datamanager.SkillUse(Datamanager.SKILL.SPEED));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheShopsFreeCashVideoPaysItsCash()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 10));
        Play.Tap(Play.Field, "OnClick_GoShop");
        Play.Tap(Shop, "OnClick_Tap_3");
        Play.Tap(Shop, "OnClick_FreeCash");
        Play.Wait(0.5f);
        Assert.Equal("100", Play.Label(CashReward + "/pop/coin"));
        Play.Tap(CashReward, "OnClick_Get");

        Assert.Equal(110, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ATapjoyBalanceIsPaidOnceAtTheNextStart()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 10));
        // The balance is awarded before the restart, so it is collected by Play.Start below, not
        // by the running session.
        TapjoyUnity.Tapjoy.AwardCurrency(50);
        Play.Wait(0.1f);

        // Cash starts at 10, so the 50 shown on the reward popup brings it to 60.
        Play.Start();
        Play.Tap(Play.Field, "OnClick_GoShop");
        Assert.Equal("50", Play.Label(CashReward + "/pop/coin"));
        Play.Tap(CashReward, "OnClick_Get");
        Assert.Equal(60, DEF.Cash);

        // Spent: the start after that has nothing to pay.
        Play.Start();
        // With the balance spent, Get on the reward popup pays nothing and cash stays at 60.
        Play.Tap(Play.Field, "OnClick_GoShop");
        Play.Tap(CashReward, "OnClick_Get");
        Assert.Equal(60, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void OnAKoreanPhoneAnOfferwallAsksForARankingIdFirst()
    {
        Environment.SetEnvironmentVariable("DEVICE_LANGUAGE", "Korean");
        try
        {
            Play.Returning(("gTutorial", 9008), ("gEventIndex", 7));
            Play.Tap(Play.Field, "OnClick_GoShop");
            Play.Tap(Shop, "OnClick_Tap_3");
            Play.Tap(Shop, "OnClick_Offerwall_2");
            Play.Wait(0.5f);
        }
        finally
        {
            // Cleared even when a tap throws, so the setting cannot leak into later tests.
            Environment.SetEnvironmentVariable("DEVICE_LANGUAGE", null);
        }

        Assert.True(Play.Shown("UI Root/Camera/pop"));
        Assert.Equal("alert/alert_need_rankid", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Empty(Engine.Exceptions);
    }
}
