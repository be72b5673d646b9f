using UnityEngine;
using Xunit;

/// <summary>
/// The ranking from the field: an ID made, the list with the player's rank and his reward points,
/// and the ranking shop, which sells for the points the server holds.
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
        Assert.Equal("0 P", Play.Label(Shop + "/pop/count"));
        Play.Tap(Shop + "/pop/Scroll View/Grid/item(Clone)", "OnClick_Buy");
        Assert.Equal("[72FF00FF]100P", Play.Label(Shop + "/pop_confirm/point"));
        Play.Tap(Shop, "OnClick_BuyItem");
        Assert.True(Play.Shown(Shop + "/pop_confirm/pop_less"));
        Assert.Equal(0, DEF.gRankingItem[0]);
        Play.Tap(Shop, "OnClick_Close");
        Assert.False(Play.Shown(Shop));
        Assert.Empty(Engine.Exceptions);
    }
}
