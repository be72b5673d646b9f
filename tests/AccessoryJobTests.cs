using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Accessories: a ring set in a slot, two of a kind made super, three made into one, one drawn.</summary>
[Collection("game state")]
public class AccessoryJobTests
{
    const string Page = Play.Root + "page_accesory/";

    [Fact]
    public void RingsAreSetMadeSuperCombinedAndDrawnForTheirPrice()
    {
        int[] rings = Enumerable.Repeat(-1, 150).ToArray();
        rings[0] = rings[1] = 30;                       // two 6-star rings of one kind
        rings[2] = 0; rings[3] = 1; rings[4] = 2;       // three 1-star rings
        Play.Returning(("gAccesory", rings), ("gCash", 1000), ("gSoul", 40000), ("gRuby", 9000), ("gRankingLevel", 20),
            ("gManagerLevel", 1), ("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Play.Field, "OnClick_Accesory");

        // A row tapped goes into the first empty slot; the slot's info offers the super fusion with its twin.
        Play.Tap(Page + "Scroll View/Grid/0", "OnClick_Item");
        Assert.Equal(0, DEF.getAccesorySetting(0, -1));
        Play.Tap(Page + "slot/icon(Clone)", "OnClick_Accesory");
        Play.Tap(Page + "pop_accesory_off", "OnClick_SuperUP");
        Play.Tap(Page + "pop_accesory_off/pop_accesory_super", "OnClick_SUPER");
        Assert.Equal(30 + 1020, DEF.AccesoryList(0));
        Assert.Equal(-1, DEF.AccesoryList(1));
        Assert.Equal((40000 - 30000, 9000 - 8000), (DEF.Soul, DEF.Ruby));

        // Three of one grade make one of the next for 50 soul.
        Play.Tap(Page, "OnClick_MakeMode");
        foreach (int row in new[] { 2, 3, 4 })
            Play.Tap(Page + "Scroll View/Grid/" + row, "OnClick_Item");
        Play.Tap(Page, "OnClick_Make");
        Assert.Equal(10000 - DEF_Accesory.getMakeSoul(1), DEF.Soul);
        Assert.Equal(2, DEF.getAccesoryGrade(DEF.AccesoryList(1)));
        Assert.Equal(2, DEF_Accesory.getHaveCount);

        // A 3-star draw costs 800 cash; the next, with 200 left, shows the alert and gives nothing.
        Play.Tap(Page + "pop_accesory_buy", "Open");
        Play.Tap(Page + "pop_accesory_buy", "OnClick_Buy");
        Assert.Equal(200, DEF.Cash);
        Assert.Equal(3, DEF.getAccesoryGrade(DEF.AccesoryList(2)));
        Play.Tap(Page + "pop_accesory_buy", "OnClick_Buy");
        Assert.Equal(3, DEF_Accesory.getHaveCount);
        Assert.Contains("alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Empty(Engine.Exceptions);
    }
}
