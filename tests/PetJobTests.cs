using System.Linq;
using UnityEngine;
using Host;
using Xunit;

/// <summary>
/// Pets from the pet page: an offer of the pet shop bought for cash, and the list of owned pets; a
/// powered-up pet after a rebirth.
/// </summary>
[Collection("game state")]
public class PetJobTests
{
    const string Pets = Play.Root + "page_pet";

    [Fact]
    public void APetBoughtInTheShopIsPaidForJoinsTheFieldAndShowsInThePetList()
    {
        // One offer: pet 35 (kind 3, grade 5, the kind whose skills raise pet attack) for 600 cash.
        var offers = new[] { new[] { 35, scroll_item_pet_buy.CURRENCY_CASH, 600 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 } };
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 1000), ("gPetBuyList", offers));
        Play.Tap(Play.Field, "OnClick_GoPet");
        Play.Tap(Pets, "OnClick_Tap3");
        const string Offer = Pets + "/pop_pet_buy/Grid/pet_list(Clone)";
        Assert.Equal("pet_skill_warrior", Program.Find(Offer + "/pet_show/sort_icon").GetComponent<UISprite>().spriteName);
        Play.Tap(Offer, "OnClick_Buy");
        Play.Tap(Pets + "/pop_confirm", "OnClick_Buy");
        Play.Wait(1);

        Assert.Equal(400, DEF.Cash);
        Assert.Equal(0, DEF.gPetBuyList[0, 0]);
        Assert.Equal(1, DEF.PetFieldCount);
        Assert.Contains(DEF.gPetList, p => p.Index == 35 && p.State == 0);

        Play.Tap(Pets, "OnClick_Tap1");
        Play.Tap(Pets + "/pop_pet_list", "Open");
        Assert.Single(Play.Show(Pets + "/pop_pet_list").Split('\n'), line => line.EndsWith("item(Clone)/pet_show/level: LV.1"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void APetPastTheFirstPlusComesBackFromARebirthAtLevel50ReadyToOpenItsFirstSkill()
    {
        // Pet 11 (grade 1) at +5, the first skill's plus; a soul rebirth at stage 2021 (as ResetJobTests).
        var pets = Enumerable.Range(0, 200).Select(i => i == 0
            ? new { Index = 11, Level = 60, Plus = 5, State = 0, Skill = 0, Exp = 0, ATT = "400" }
            : new { Index = -1, Level = 1, Plus = 0, State = 0, Skill = -1, Exp = 0, ATT = "400" }).ToArray();
        Play.Returning(("gHeroMonsterKillCount", 2020 * 5), ("gSoul", 500), ("gInfoShow", 3), ("gEventIndex", 7),
                       ("gTutorial", 9008), ("gPetList", pets));
        const string Reset = "UI Root/Camera/pop_reset";
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade", "OnClick_OpenReset");
        Play.Wait(0.2f);
        Play.Tap(Reset, "OnClick_Soul_Dimention");
        Play.Wait(0.2f);
        Play.Tap(Reset, "OnClick_Confirm_Ok");
        Play.Wait(3);
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoPet");

        // Level 50, no skill: the first skill's button shows at once, at three level-ups' price
        // (3 x 21.87M), and the level-up button gives way to it.
        const string Row = Pets + "/Scroll View/Grid/0";
        Assert.Equal((50, -1), (DEF.gPetList[0].Level, DEF.gPetList[0].Skill));
        Assert.True(Play.Shown(Row + "/skill_button"));
        Assert.False(Play.Shown(Row + "/up_button"));
        Assert.Equal("65.62M", Play.Label(Row + "/skill_button/skill_coin"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void APaidRefreshPastTheFourthWithAFiveStarOfferAndTooLittleCashAsksForCash()
    {
        // Four paid refreshes at 30 cash each (a 5-star offer's warning confirmed when it comes)
        // leave 10 cash; then the offer holds pet 35, a 5-star pet, as one roll in a hundred gives.
        // The fifth paid refresh finds too little cash: it asks for cash, takes none and shows no
        // warning.
        const string Buy = Pets + "/pop_pet_buy";
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 130), ("gPetRefreshTime", System.DateTime.Now.AddMinutes(10).Ticks));
        Play.Tap(Play.Field, "OnClick_GoPet");
        Play.Tap(Pets, "OnClick_Tap3");
        for (int i = 0; i < 4; i++)
        {
            long cash = DEF.Cash;
            Play.Tap(Buy + "/button_cash", "OnClick_Open_CashRefreshPOP");
            Play.Tap(Buy + "/pop_cash_reset", "OnClick_CashReset");
            if (DEF.Cash == cash)
                Play.Tap(Buy + "/pop_5star", "OnClick_Refresh_ConfirmPOP");
        }
        Assert.Equal(10, DEF.Cash);
        DEF.gPetBuyList[0, 0] = 35;

        Play.Tap(Buy + "/button_cash", "OnClick_Open_CashRefreshPOP");
        Assert.True(Play.Shown("UI Root/Camera/pop/pop/text"));
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.False(Play.Shown(Buy + "/pop_5star"));
        Assert.Equal(10, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }
}
