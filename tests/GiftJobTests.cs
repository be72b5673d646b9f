using UnityEngine;
using Xunit;

/// <summary>
/// The gift box and coupons: a gift of the server's list taken once, and coupons checked by the
/// server and IGAWorks (the coupon of data.txt pays once, a wrong or empty one fails).
/// </summary>
[Collection("game state")]
public class GiftJobTests
{
    const string Gifts = Play.Field + "pop_gift";
    const string Coupon = Play.Field + "pop_setting/pop/pop_coupon";

    [Fact]
    public void AGiftOfTheServersListIsGivenOnceAndLeavesTheBox()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "Gifted"), ("gGiftList", ""));
        Play.Tap(Gifts, "Open");
        Play.Wait(1);
        const string Row = Gifts + "/pop/pop_gift_box/Scroll View/Grid/list(Clone)";
        Assert.Equal("Welcome gift", Play.Label(Row + "/text"));
        Play.Tap(Row, "OnClick_Get");
        Play.Wait(1);

        Assert.Equal(100, DEF.Cash);
        Assert.Equal("100", Play.Label(Gifts + "/pop/pop_gift_box/result/pop/count"));
        Assert.Equal(0, pop_gift.gGiftCount);
        Assert.True(Play.Shown(Gifts + "/pop/pop_gift_box/empty"));

        // Opened again, the server's list no longer holds it.
        Play.Tap(Gifts, "OnClick_Close");
        Play.Tap(Gifts, "Open");
        Play.Wait(1);
        Assert.True(Play.Shown(Gifts + "/pop/pop_gift_box/empty"));
        Assert.Equal(100, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheWelcomeCouponPaysOnceAndAWrongOrEmptyCodeShowsTheFailPopup()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRankingID", "Couponer"));
        Play.Tap(Play.Field + "pop_setting", "Open");
        Assert.Equal("100", Enter("welcome"));
        Play.Tap(Coupon, "Close");
        Assert.Equal(100, DEF.Cash);

        foreach (string code in new[] { "WELCOME", "NOSUCH", "" })
        {
            Assert.Null(Enter(code));
            Assert.True(Play.Shown(Coupon + "/pop/fail_msg"));
            Play.Tap(Coupon, "Close");
        }
        Assert.Equal(100, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Types the code and sends it; the success popup's count, null when it did not show.</summary>
    static string Enter(string code)
    {
        Play.Do("type " + Coupon + "/pop/Input " + code);
        Play.Tap(Coupon, "OnClick_Input");
        Play.Wait(0.5f);
        return Play.Shown(Coupon + "/pop/success_msg") ? Play.Label(Coupon + "/pop/success_msg/count") : null;
    }
}
