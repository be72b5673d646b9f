/*
 * Drives the upgrade page's honor-emblem and father-emblem tabs through scene taps and checks the
 * saved state each step leaves behind. Each test seeds saved values with Play.Returning, goes from
 * the field to the upgrade page and a tab, then taps rows and popup buttons by scene path, where a
 * "#n" suffix picks the nth clone of a row. Assertions read DEF fields and the emblem balancing
 * helpers rather than labels where they can. The shared "game state" collection keeps xUnit from
 * running these tests in parallel with others that touch the same static state, and each ends by
 * requiring that no engine exception was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Honor emblems with their bags (the necklace, upgrade tab 2) and father emblems (tab 4).</summary>
[Collection("game state")]
public class EmblemJobTests
{
    const string Upgrade = Play.Root + "page_upgrade/";
    const string Necklace = Upgrade + "pop_nacklace/";
    const string Father = Upgrade + "pop_father_emblem/";
    /// <summary>
    /// The bag popup is a child of the father emblem popup, so its paths grow from Father.
    /// </summary>
    const string Bag = Father + "pop_father_emblem_bag/";

    [Fact]
    public void TwoHonorEmblemsMakeOneOfTheNextLevelAndABagIsBoughtForSoul()
    {
        // Three friendship emblems at level 1 (30 places a kind, -1 empty).
        string emblems = string.Join(",", Enumerable.Range(0, 300).Select(i => i < 3 ? "0" : "-1")) + ",";
        // The 5000 soul pays for one 3000 bag and leaves 2000, too little for the second kind's
        // bag later on.
        Play.Returning(("DEF_Balancing_Emble.gEmbleNackace", emblems), ("gCash", 1000), ("gSoul", 5000), ("gNewBestStage", 600),
            ("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Play.Field, "OnClick_GoUpgrade");
        Play.Tap(Upgrade.TrimEnd('/'), "OnClick_Tap2");

        // The first row opens the first popup, whose level-up opens the level-up popup; its button
        // does the merge.
        Play.Tap(Necklace + "Scroll View/Grid/scroll_item_have_honor_emblem(Clone)#1", "OnClick");
        Play.Tap(Necklace + "pop_emble_first", "OnClick_LevelUP");
        Play.Tap(Necklace + "pop_emble_levelup/button", "OnClick_LevelUP");
        // Only one level-up price is charged, the one for level index 0.
        Assert.Equal(1000 - DEF_Balancing_Emble.getHonorEmbleLevelUPCash(0), DEF.Cash);
        // The first kind's first three places go from 0, 0, 0 to 1, 0, -1: two level-1 emblems
        // became one level-2 in place 0, the third stays at level 1 and place 2 is now empty.
        Assert.Equal(new[] { 1, 0, -1 }, DEF_Balancing_Emble.EmbleNacklace(DEF_Balancing_Emble.HONOR_EMBLE.PET_ATT).Take(3));
        Assert.Equal("x1", Play.Label(Necklace + "Scroll View/Grid/scroll_item_have_honor_emblem(Clone)#2/count"));

        // The bag costs 3000 soul; the second kind's bag, with 2000 left, is refused.
        Play.Tap(Necklace.TrimEnd('/'), "OpenBagBuy");
        Play.Tap(Necklace + "pop_emble_bag/button", "OnClick_Buy");
        Assert.Equal((2000L, 1), (DEF.Soul, DEF.gEmbleBag[0]));
        // Focusing the second kind in the select grid makes the next bag buy count into
        // gEmbleBag[1].
        Play.Tap(Necklace + "select/Scroll View/Grid/scroll_item_focus_honor_emblem(Clone)#2", "OnClick");
        Play.Tap(Necklace.TrimEnd('/'), "OpenBagBuy");
        Play.Tap(Necklace + "pop_emble_bag/button", "OnClick_Buy");
        Assert.Contains("alert_less_soul", Play.Label("UI Root/Camera/pop/pop/text"));
        // The refused buy touches neither the soul nor the second kind's bag count.
        Assert.Equal((2000L, 0), (DEF.Soul, DEF.gEmbleBag[1]));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AFatherEmblemIsDrawnForOneEmblemSetInItsSlotAndSplitIntoThreeOfAStarLess()
    {
        // Bag: a 2-star red attack medal (18) and a 2-star critical one (19); one father's emblem.
        int[] items = Enumerable.Repeat(-1, 100).ToArray();
        items[0] = 218;
        items[1] = 219;
        Play.Returning(("gFatherItem", items), ("gFatherLevel", 1), ("gFatherEmblem", 1), ("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Play.Field, "OnClick_GoUpgrade");
        Play.Tap(Upgrade.TrimEnd('/'), "OnClick_Tap4");
        Play.Tap(Father + "pop_item/Scroll View/Grid/scroll_item_father(Clone)#1", "OnClick");   // the empty first slot opens the bag

        // The draw spends the single father's emblem and puts the new item in place 2, the first
        // empty one after the two seeded medals.
        Play.Tap(Bag + "pop", "OnClick_NewItem");
        Assert.Equal((0, 3), (DEF.gFatherEmblem, DEF_Balancing_Emble_Father.ItemHaveCount()));
        Assert.True(DEF.gFatherItem[2] >= 0);
        // With no emblem left the second draw is refused with an alert and the bag stays at three
        // items.
        Play.Tap(Bag + "pop", "OnClick_NewItem");
        Assert.Equal("less father's emblem", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(3, DEF_Balancing_Emble_Father.ItemHaveCount());

        // Bag rows are named by their sort key, 99999998 less the item. The critical medal splits
        // into three 1-star emblems, the first in its freed place.
        Play.Tap(Bag + "pop/Scroll View/Grid/" + (99999998 - 219), "OnClick");
        Play.Tap(Bag + "pop/icon_focus/button_disassemble", "OnClick_Disassemble");
        Play.Tap(Bag + "pop_father_item_disassemble", "OnClick_Disassemble");
        // Three items, less the one split, plus its three pieces: 3 - 1 + 3 = 5.
        Assert.Equal(5, DEF_Balancing_Emble_Father.ItemHaveCount());
        Assert.Equal(1, DEF_Balancing_Emble_Father.ItemInfoStar(1));
        Assert.Equal(1, DEF_Balancing_Emble_Father.ItemInfoStar(3));

        Play.Tap(Bag + "pop/Scroll View/Grid/" + (99999998 - 218), "OnClick");
        // Setting the attack medal puts its bag place, 0, into the first setting slot and closes
        // the bag.
        Play.Tap(Bag + "pop/icon_focus/button_on", "OnClick_SetOn");
        Assert.Equal(0, DEF.gFatherItemSetting[0]);
        Assert.Equal(0, DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.ATT));
        // The critical medal was split, so no critical item is set and the lookup gives -1.
        Assert.Equal(-1, DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.CRT));
        Assert.False(Play.Shown(Bag.TrimEnd('/')));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnEmptyBagOffersNoEmptyPlacesToAssemble()
    {
        // No emblem in the bag: the first slot opens the bag on its empty first place.
        Play.Returning(("gFatherItem", Enumerable.Repeat(-1, 100).ToArray()), ("gFatherLevel", 1), ("gCash", 1000),
                       ("gTutorial", 9008), ("gEventIndex", 7));
        Play.Tap(Play.Field, "OnClick_GoUpgrade");
        Play.Tap(Upgrade.TrimEnd('/'), "OnClick_Tap4");
        Play.Tap(Father + "pop_item/Scroll View/Grid/scroll_item_father(Clone)#1", "OnClick");
        Play.Tap(Bag + "pop", "OnClick_Assemble");
        // Every place in an empty bag's assemble grid is a row named 99999999, so places 2 to 6
        // are picked by their clone index.
        for (int place = 2; place <= 6; place++)
            Play.Tap(Bag + "pop_father_item_assemble/Scroll View/Grid/99999999#" + place, "OnClick");
        Play.Tap(Bag + "pop_father_item_assemble", "OnClick_Assemble");
        // Assembling nothing charges no cash and makes no item.
        Assert.Equal(1000, DEF.Cash);
        Assert.Equal(0, DEF_Balancing_Emble_Father.ItemHaveCount());
        Assert.Empty(Engine.Exceptions);
    }
}
