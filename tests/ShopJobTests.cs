using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop, from a returning player's start. (Its free cash video: AdJobTests.)
/// </summary>
[Collection("game state")]
public class ShopJobTests
{
    const string Shop = Play.Root + "page_shop";
    const string Alert = "UI Root/Camera/pop";

    [Fact]
    public void CashBuysGoldAndKeysAndAStorePurchaseAnsweredUnpaidGivesNothing()
    {
        // Stage 1001 outlasts the test, so no kill adds gold.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gHeroMonsterKillCount", 5000), ("gCash", 150), ("gKey", 10));
        Play.Tap(Play.Root + "page_field", "OnClick_GoShop");

        // Gold for 100 cash, after the confirm, handed over by the reward popup's button.
        Play.Tap(Shop, "OnClick_Tap_2");
        BigInteger coin = DEF.Coin, gold = DEF_Balancing.getBuyCoin100;
        Assert.Equal(DEF_String.ShowShort(gold.ToString()), Play.Label(Shop + "/Scroll_2/shop/item_gold_30/gold"));
        Buy("OnClick_Gold_30");
        Assert.Equal(50, DEF.Cash);
        Play.Tap(Shop + "/pop_shop_coin", "OnClick_Get");
        Assert.Equal(coin + gold, DEF.Coin);

        // Ten keys for 50 cash.
        Buy("OnClick_Key");
        Play.Tap(Shop + "/pop_shop_key", "OnClick_Get");
        Assert.Equal(20, DEF.gKey);
        Assert.Equal(0, DEF.Cash);

        // 500 cash for the big gold pack is more than is left: an alert, and nothing changes hands.
        Buy("OnClick_Gold_300");
        Assert.Equal("alert/alert_less_cash", Play.Label(Alert + "/pop/text"));
        Assert.True(Play.Shown(Alert));
        Assert.False(Play.Shown(Shop + "/pop_shop_coin"));
        Assert.Equal(coin + gold, DEF.Coin);
        Play.Tap(Alert, "OnClick_Close");

        // A store purchase: the store answers unpaid, so nothing is given; the loading panel closes.
        Play.Tap(Shop, "OnClick_Tap_1");
        Play.Tap(Shop, "OnClick_Cash_1000");
        Play.Wait(1);
        Assert.True(Play.Shown(Shop + "/loading"));
        Play.Tap(Shop, "OnCLick_CloseLoading");
        Assert.False(Play.Shown(Shop + "/loading"));
        Assert.Equal(0, DEF.Cash);
        Assert.Equal(0, DEF.gPurchaseMoney);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>A price button, and OK on the shop's confirm popup once it opens.</summary>
    static void Buy(string button)
    {
        Play.Tap(Shop, button);
        Play.Wait(0.2f);
        Assert.True(Play.Shown(Shop + "/pop_confirm"));
        Play.Tap(Shop + "/pop_confirm", "OnClick_Buy");
    }
}
