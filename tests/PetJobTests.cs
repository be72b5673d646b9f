using UnityEngine;
using Host;
using Xunit;

/// <summary>
/// Pets from the pet page: an offer of the pet shop bought for cash, and the list of owned pets.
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
}
