/*
 * Drives the ranking popup from a returning player's start, with the save fields each case needs
 * set through Play.Returning. The cases cover making a ranking ID, claiming an ended season's
 * reward, buying in the ranking shop, the bonus and level tables, the block screen for a listed
 * phone, and the ranking level's gold bonus on kills. The waits after taps give the game time to
 * get the server's answers before the labels are read.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The ranking from the field: an ID made, the list with the player's rank and his reward points,
/// an ended season's reward, and the ranking shop, which sells for the points the server holds.
/// </summary>
[Collection("game state")]
public class RankingJobTests
{
    const string Ranking = Play.Root + "pop_ranking";
    const string Shop = Ranking + "/pop_ranking_shop";

    [Fact]
    public void ANewIdIsRankedFirstWithTheFirstTiersPointsAndTheShopWantsPointsFirst()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", ""));
        Play.Tap(Ranking, "Open");
        // The last word, Ranker, is the typed text; the ID and name are checked against it below.
        Play.Do("type " + Ranking + "/pop_ranking_id/pop/Input Ranker");
        Play.Tap(Ranking + "/pop_ranking_id", "OnClick_Make");
        Play.Wait(2);

        Assert.Equal("Ranker", DEF.gRankingID);
        Assert.Equal("1", Play.Label(Ranking + "/pop/rank_myinfo/title"));
        Assert.Equal("Ranker", Play.Label(Ranking + "/pop/rank_myinfo/name"));
        // data.txt's tiers give rank 1 100 points.
        Assert.Equal("[72FF00FF]100P", Play.Label(Ranking + "/pop/rank_myinfo/reward"));

        Play.Tap(Shop, "Open");
        Play.Wait(1);
        // A new ID's shop holds no points yet, although the list shows a 100P reward for rank 1.
        Assert.Equal("0 P", Play.Label(Shop + "/pop/count"));
        Play.Tap(Shop + "/pop/Scroll View/Grid/item(Clone)", "OnClick_Buy");
        Assert.Equal("[72FF00FF]100P", Play.Label(Shop + "/pop_confirm/point"));
        // The item costs 100P and the shop holds 0 P, so the buy shows pop_less and
        // gRankingItem[0] stays 0.
        Play.Tap(Shop, "OnClick_BuyItem");
        Assert.True(Play.Shown(Shop + "/pop_confirm/pop_less"));
        Assert.Equal(0, DEF.gRankingItem[0]);
        Play.Tap(Shop, "OnClick_Close");
        Assert.False(Play.Shown(Shop));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnEndedSeasonsRewardIsClaimedOnceAndTheShopSellsForItsPoints()
    {
        // The save was last ranked in season 1, long over: the list answers with that season's result.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "Veteran"), ("gRankingVer", 1),
            ("gRankingLevel", 1), ("gRankingBeforeStage", 500), ("gRankingNowStage", 600),
            ("gRankingReward", "100-90-80-70-60-50-40-30-20-10v30v20v10v5v1"));
        Play.Tap(Ranking, "Open");
        Play.Wait(3);
        Assert.True(Play.Shown(Ranking + "/pop/pop_reward"));
        // The 100 points and 30 cash are the first entries of the two parts of the saved
        // gRankingReward, matching level 1.
        Assert.Equal("100", Play.Label(Ranking + "/pop/pop_reward/pop/reward"));
        Assert.Equal("30", Play.Label(Ranking + "/pop/pop_reward/pop/reward_cash"));
        Play.Tap(Ranking, "OnClick_GetReward");
        // The second tap must not pay again; the shop's count of 100 P, not 200, checks that.
        Play.Tap(Ranking, "OnClick_GetReward");
        Assert.False(Play.Shown(Ranking + "/pop/pop_reward"));

        Play.Tap(Shop, "Open");
        Play.Wait(1);
        Assert.Equal("100 P", Play.Label(Shop + "/pop/count"));
        Play.Tap(Shop + "/pop/Scroll View/Grid/item(Clone)", "OnClick_Buy");
        Play.Tap(Shop, "OnClick_BuyItem");
        Play.Wait(1);
        // The purchase spends all 100 points and adds one item.
        Assert.Equal(("0 P", 1), (Play.Label(Shop + "/pop/count"), DEF.gRankingItem[0]));

        // The season's cash waits in the gift box.
        Play.Tap(Shop, "OnClick_Close");
        Play.Tap(Ranking, "OnClick_Close");
        Play.Tap(Play.Field + "pop_gift", "Open");
        Play.Wait(1);
        Assert.Contains("Ranking reward", Play.Show(Play.Field + "pop_gift"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheListOpensAloneItsBonusAndLevelTablesOnTapAndAPhoneCaughtCheatingIsBlocked()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "Lister"));
        Play.Tap(Ranking, "Open");
        Play.Wait(2);
        Assert.Equal("Lister", Play.Label(Ranking + "/pop/rank_myinfo/name"));
        // On opening, only the list itself shows: none of the shop, bonus, level table or block
        // popups.
        foreach (string pop in new[] { "/pop_ranking_shop", "/pop_ranking_bonus", "/pop_info_level", "/pop_block" })
            Assert.False(Play.Shown(Ranking + pop));

        // A new season starts at level 1: the bonus popup names it, the level table marks its row.
        Play.Tap(Ranking, "OnClick_OpenBonus");
        Assert.Equal(GLOBAL.RANKING_LEVEL_NAME[0], Play.Label(Ranking + "/pop_ranking_bonus/pop/level"));
        Play.Tap(Ranking + "/pop_ranking_bonus", "OnClick_Close");
        Play.Tap(Ranking, "OnClick_OpenRankInfo");
        const string Rows = Ranking + "/pop_info_level/Scroll View/Grid/list(Clone)";
        // Only the first row, level 1, is focused, not the second.
        Assert.Equal((true, false), (Play.Shown(Rows + "/focus"), Play.Shown(Rows + "#2/focus")));
        Assert.Empty(Engine.Exceptions);

        // data.txt lists the phone 01099990000 as caught cheating.
        Environment.SetEnvironmentVariable("DEVICE_ID", "01099990000");
        try
        {
            // The same save starts again; only the device ID differs.
            Play.Start();
            Play.Tap(Ranking, "Open");
            Play.Wait(2);
            Assert.True(Play.Shown(Ranking + "/pop_block"));
            Assert.False(Play.Shown(Ranking + "/pop"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEVICE_ID", null);
            // gBlock is static, so it stays set after this test unless it is reset here.
            pop_ranking.gBlock = false;
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheRankingLevelsMonsterGoldBonusIsPaidForEachKill()
    {
        // A stage 3 monster gives 12 gold; ranking level 18 adds 300% ("Monster Gold +300%").
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingLevel", 18));
        ScottGarland.BigInteger gold = DEF.Coin;
        // This waits up to 12 s (60 × 0.2 s) and stops at the first wait after which the kill
        // count is no longer 10, so the gold from that kill is measured.
        for (int i = 0; i < 60 && DEF.MonsterKillCount == 10; i++) Play.Wait(0.2f);
        // Without the bonus the kill pays 12 gold; adding 300% gives 12 × 4 = 48.
        Assert.Equal(gold + 48, DEF.Coin);
        Assert.Empty(Engine.Exceptions);
    }
}
