/*
 * A returning player's field battle runs on its own clock; each test waits in bounded steps until
 * the awaited kill, stage change or popup appears, then checks coins, cash, HP and labels.
 */
using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>The field battle, from a returning player's start.</summary>
[Collection("game state")]
public class FieldJobTests
{
    const string Field = Play.Root + "page_field";

    [Fact]
    public void TheHeroKillsForGoldClimbsStagesAndATapPicksUpDroppedCash()
    {
        // The fifth monster of stage 3 is its boss.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gHeroMonsterKillCount", 14), ("gCash", 50));
        page_field field = Host.Program.Find(Field).GetComponent<page_field>();
        // With 14 kills the next monster is the boss of stage 3, whose max HP is three times a
        // plain monster's.
        Assert.Equal(DEF_Balancing_Monster.getMonsterHP * 3, field.MonsterMaxHP);
        BigInteger gold = DEF.Coin, pay = DEF_Balancing_Monster.getMonsterGold;

        // At most 60 half-second waits, 30 seconds, for the 15th kill; the loop ends as soon as
        // the count moves.
        for (int i = 0; i < 60 && DEF.MonsterKillCount == 14; i++) Play.Wait(0.5f);
        Assert.Equal(15, DEF.MonsterKillCount);
        Assert.Equal(gold + pay, DEF.Coin);
        Play.Wait(1.5f);
        // After the boss falls the stage reads 4 and max HP returns to a plain monster's.
        Assert.Equal("4", Play.Label(Field + "/ui/stage_level/now"));
        Assert.Equal(DEF_Balancing_Monster.getMonsterHP, field.MonsterMaxHP);

        // Every fifth kill may drop a cash piece; a tap on the field picks up one.
        Random.InitState(3);
        // With Random seeded above the drops repeat from run to run; up to 120 seconds, tapping
        // after each second, and the loop ends at the first piece picked up, so cash is 50 + 1.
        for (int i = 0; i < 120 && DEF.Cash == 50; i++)
        {
            Play.Wait(1);
            Play.Tap(Field, "OnClick_GetCash");
        }
        Assert.Equal(51, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheRatePopupWaitsForThe56thKillOfTheFirstRunAndItsGiftPaysOnce()
    {
        // One rebirth and 54 kills: two more kills reach the 56th, where the rate popup should
        // open.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gResetCount", 1), ("gHeroMonsterKillCount", 54));
        foreach (string pop in new[] { "pop_rate", "pop_share", "pop_open_armor", "pop_levelup_bank" })
            Assert.False(Play.Shown(Play.Field + pop));

        for (int i = 0; i < 60 && !Play.Shown(Play.Field + "pop_rate"); i++) Play.Wait(0.5f);
        Assert.Equal(56, DEF.MonsterKillCount);
        // The popup's three steps in order: accept, show the gift, take its 5000 cash.
        Play.Tap(Play.Field + "pop_rate", "OnClick_Page1_OK");
        Play.Tap(Play.Field + "pop_rate", "OnClick_Page1_ShowGift");
        Play.Tap(Play.Field + "pop_rate", "OnClick_Page1_GetCash");
        Assert.Equal(5000, DEF.Cash);
        Assert.False(Play.Shown(Play.Field + "pop_rate"));
        Assert.Empty(Engine.Exceptions);
    }
}
