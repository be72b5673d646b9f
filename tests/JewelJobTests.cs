using UnityEngine;
using Xunit;

/// <summary>Jewels: the field's own merge up to the target, a row's merge, the jewel offer bought for cash.</summary>
[Collection("game state")]
public class JewelJobTests
{
    const string Pop = Play.Root + "pop_jewel/";

    [Fact]
    public void JewelsMergeByThemselvesAndByTheRowAndAreBoughtForCash()
    {
        // Drops on these stages fall in the low sorts; the rows used here are above them.
        Play.Returning(("gJewel", new[] { "1000", "0", "0", "0", "0", "8", "0", "0", "0" }), ("gJewelTarget", 3), ("gBestSword", 1),
            ("gShopJewel", 7), ("gShopJewelCount", "40"), ("gShopJewelCash", 300), ("gCash", 1000), ("gTutorial", 9008), ("gEventIndex", 7));

        // Every 5 s the field merges each sort below the target into the next, two for one.
        Play.Wait(6);
        Assert.True(long.Parse(DEF.gJewel[3].ToString()) >= 1000 / 8, "merged up to the target: " + DEF.gJewel[3]);

        Play.Tap(Play.Root + "pop_jewel", "Open");
        Play.Tap(Pop + "Scroll View/Grid/item(Clone)#6/button_change", "OnClick_Change");
        Assert.Equal(("0", "4"), (DEF.gJewel[5].ToString(), DEF.gJewel[6].ToString()));

        // The offer at 100 times costs more than the cash held: the alert, nothing taken.
        Play.Tap(Pop, "OnClick_Tap3");
        Play.Tap(Pop + "item_jewel_pop/button_mode3", "OnClick_Mode3");
        Play.Tap(Pop + "item_jewel_pop/bt_up", "OnClick_Buy");
        Play.Tap(Pop + "item_jewel_pop/pop_confirm", "OnClick_Buy");
        Assert.Contains("alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(1000, DEF.Cash);

        Play.Tap(Pop + "item_jewel_pop/button_mode1", "OnClick_Mode1");
        Play.Tap(Pop + "item_jewel_pop/bt_up", "OnClick_Buy");
        Play.Tap(Pop + "item_jewel_pop/pop_confirm", "OnClick_Buy");
        Assert.Equal(700, DEF.Cash);
        Assert.Equal("40", DEF.gJewel[7].ToString());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ASellPopupClosedAtOnceOpensAgain()
    {
        // Closed while it still bounces open, the sell popup shows at the next sell tap.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Play.Root + "pop_jewel", "Open");
        Play.Tap(Pop, "OnClick_Tap2");
        const string Sell = Pop + "Scroll View/Grid/item(Clone)#6/button_sell";
        Play.Tap(Sell, "OnClick_Sell");
        Assert.True(Play.Shown(Pop + "pop_jewel_sell"));
        Play.Tap(Pop + "pop_jewel_sell", "OnClick_Close");
        Assert.False(Play.Shown(Pop + "pop_jewel_sell"));
        Play.Tap(Sell, "OnClick_Sell");
        Assert.True(Play.Shown(Pop + "pop_jewel_sell"));
        Assert.Empty(Engine.Exceptions);
    }
}
