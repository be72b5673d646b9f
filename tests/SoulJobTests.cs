using UnityEngine;
using Xunit;

/// <summary>
/// Soul weapons and the soul field, reached from the dungeon list
/// (pop_select_dungeon Open) of a player with a ranking ID and the 34th sword.
/// </summary>
[Collection("game state")]
public class SoulJobTests
{
    const string Select = Play.Field + "pop_select_dungeon/";
    const string Hero = Select + "pop_hero_soulweapon/";
    const string List = Hero + "pop_soul_list/";

    /// <summary>The dungeon list's soul dungeon, which shows the soul weapon screen, with the given save fields.</summary>
    static void OpenSoulWeapons(params (string, object)[] fields)
    {
        Play.Returning([("gRankingID", "tester"), ("gBestSword", 34), ("gTutorial", 9008), ("gEventIndex", 7), .. fields]);
        Play.Tap(Select.TrimEnd('/'), "Open");
        Play.Tap(Select + "pop_select_dungeon_mode", "OnClick_GoSoulDungeon");
    }

    [Fact]
    public void TheSoulShopSellsTenPiecesAndPlusStonesForCash()
    {
        OpenSoulWeapons(("gCash", 4000));
        const string Shop = Hero + "pop_soul_shop/";
        Play.Tap(Hero + "pop", "OnClick_OpenShop");
        Assert.False(Play.Shown(Shop + "pop_soul_gatcha_weapon"));

        Play.Tap(Shop + "pop/package_cash/button", "OnClick_First_Gatcha_Sword_Small");
        Play.Tap(Shop + "pop_shop_confirm/pop/button_cash", "OnClick_Confirm");
        Assert.Equal(1000, DEF.Cash);
        Assert.Equal(1 + 10, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count);

        Play.Tap(Shop + "pop/package_cash/button", "OnClick_First_Gatcha_Sword_Small");
        Play.Tap(Shop + "pop_shop_confirm/pop/button_cash", "OnClick_Confirm");
        Assert.Contains("alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(11, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count);

        Play.Tap(Shop + "pop/package_stone/button", "OnClick_First_Gatcha_Plus");
        Play.Tap(Shop + "pop_shop_confirm/pop/button_cash", "OnClick_Confirm");
        Assert.Equal(0, DEF.Cash);
        Assert.InRange(DEF.gSoulItemPlus, 30, 100);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void APieceIsGradedUpPlussedAndLevelledFromTheSoulList()
    {
        // Worn: a sword at level 0 and a shield at plus 10, level 10; each has a spare of its slot.
        OpenSoulWeapons(("gCash", 1000), ("gSoulItemBase", 50), ("gSoulItemPlusBless", 30),
            ("gSoulWeaponSword", new[] { "100@0@0@0@0@1@0@", "106@0@0@0@0@0@0@" }),
            ("gSoulWeaponShield", new[] { "101@10@10@0@0@1@0@", "107@10@10@0@0@0@0@" }));
        long attack = long.Parse(Play.Label(Hero + "pop/info/att"));
        Play.Tap(Hero + "pop/icon_sword", "OnClick_Icon");

        // The arrow turns to the shields (arrows answer while no plus/level/grade popup is open).
        // Grade-up takes 300 cash and the spare; the piece starts again at plus 0.
        Play.Tap(List + "pop", "OnClick_Right");
        Play.Tap(List + "pop", "OnClick_OpenGradeUP");
        Play.Tap(List + "pop_soul_gradeup/pop/list/Scroll View/Grid/icon(Clone)#1", "OnClick_Select");
        Play.Tap(List + "pop_soul_gradeup/pop/list/Scroll View/Grid/icon(Clone)#1", "OnClick_Select");
        Play.Tap(List + "pop_soul_gradeup/pop/button_up", "OnClick_UP");
        struct_soulmode_weapon shield = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD);
        Assert.Equal((1000 - 300, 1, 0), (DEF.Cash, shield.Grade, shield.Plus));
        Assert.Single(DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD), w => !w.IsDelete);

        // With no plus stones the plus does nothing; blessed stones always add one, 10 + 2 a grade.
        Play.Tap(List + "pop", "OnClick_OpenPlusUP");
        Play.Tap(List + "pop_soul_plus/pop/button_up", "OnClick_UP");
        Play.Tap(List + "pop_soul_plus/pop/button_bless", "OnClick_UP_Bless");
        Assert.Equal((1, 30 - 12), (shield.Plus, DEF.gSoulItemPlusBless));
        Play.Tap(List + "pop_soul_plus", "Close");

        // Level-up feeds the spare sword (22 exp, 10 a level) for 20 base items.
        Play.Tap(List + "pop", "OnClick_Left");
        Play.Tap(List + "pop", "OnClick_OpenLevelUP");
        Play.Tap(List + "pop_soul_levelup/pop/list/Scroll View/Grid/icon(Clone)#1", "OnClick_Select");
        Play.Tap(List + "pop_soul_levelup/pop/list/Scroll View/Grid/icon(Clone)#1", "OnClick_Select");
        Play.Tap(List + "pop_soul_levelup/pop/button_up", "OnClick_UP");
        struct_soulmode_weapon sword = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD);
        Assert.Equal((30, 2, 2), (DEF.gSoulItemBase, sword.Level, sword.Exp));
        Assert.Equal("2", Play.Label(List + "pop/info/icon/level"));

        // Back on the hero screen the soul mode's attack counts the levelled sword.
        Play.Tap(List + "pop", "OnClick_Close");
        Assert.Equal(DEF_Balancing_SoulMode.nowATT.ToString(), Play.Label(Hero + "pop/info/att"));
        Assert.True(DEF_Balancing_SoulMode.nowATT > attack);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AFullSoulBoxGivesItsStoneOnceAndTheStonePowersItsNecklace()
    {
        OpenSoulWeapons(("gDungeonSoulGage", new[] { 10, 0, 0, 0, 0, 0, 0, 0, 0, 0 }),
            ("gDungeonSoulRewardSort", new[] { (int)DEF.SoulStone.CRT, 0, 0, 0, 0, 0, 0, 0, 0, 0 }));
        Play.Tap(Select + "pop_dungeon/list_4", "OnClick_GetSoulBox");
        Play.Tap(Select + "pop_soulbox_result", "OnClick_Close");
        Play.Tap(Select + "pop_dungeon/list_4", "OnClick_GetSoulBox");
        Assert.Equal(1, DEF.GetSoulStoneListCount(DEF.SoulStone.CRT));
        Assert.Equal(0, DEF.gDungeonSoulGage[0]);

        // The dungeon list's soul stone button leads to the hero page's necklaces; the stone is spent on its own.
        Play.Tap(Select.TrimEnd('/'), "OnClick_GoSoulStone");
        const string Stones = Play.Root + "page_hero/pop_soul_stone/";
        Play.Tap(Stones + "Scroll View/show_list/icon_stone(Clone)#" + (1 + (int)DEF.SoulStone.CRT), "OnClick_OpenUpgradePOP");
        Play.Tap(Stones + "pop_stone_upgrade/pop/select/button_base", "OnClick_Start_Base");
        Assert.Equal(0, DEF.GetSoulStoneListCount(DEF.SoulStone.CRT));
        Assert.True(DEF.getStoneValue(DEF.SoulStone.CRT) > 0);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheSoulFieldSellsPotionsForGoldAndItsFightEndsWhenTheHeroFalls()
    {
        OpenSoulWeapons(("gNewBestStage", 5000), ("gSoulGold", 1000), ("gCash", 2000));
        const string Field = Select + "pop_soul_field/";
        Play.Tap(Select + "pop_select_dungeon_mode", "OnClick_OpenSoulField");
        Play.Tap(Field + "pop/Scroll View/Grid/scroll_soul_field(Clone)#1/button", "OnClick_Open");

        // The doubled run costs 3000 cash: refused. Ten potions at 100 gold each.
        Play.Tap(Field + "pop/pop_soul_field_confirm/pop/button_cash_double", "OnClick_GoField_Double");
        Assert.Contains("alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(-1, DEF_SOUL_RING.FIELD);
        Play.Tap(Field + "pop/pop_soul_field_confirm/pop/potion", "OnClick_BuyPotion");
        Play.Tap(Field + "pop_soul_field_potion_buy/pop", "OnClick_10");
        Play.Tap(Field + "pop_soul_field_potion_buy/pop", "OnClick_Buy");
        Assert.Equal((0L, 3 + 10), (DEF.gSoulGold, DEF_SOUL_RING.COUNT_POTION(0)));

        // A new hero's blows barely mark the field's first monster, whose first blow fells him.
        Play.Tap(Field + "pop/pop_soul_field_confirm/pop/button_ok", "OnClick_GoField");
        Assert.Equal(0, DEF_SOUL_RING.FIELD);
        Play.Wait(5);
        Assert.True(Play.Shown(Field + "pop_soul_field_ing/game_over"));
        Assert.InRange(long.Parse(Play.Label(Field + "pop_soul_field_ing/info/gage_hp_moneter/hp")), 1, DEF_SOUL_FIELD.MONSTER_HP(0) - 1);
        Play.Tap(Field + "pop_soul_field_ing", "OnClick_Close");
        Assert.Equal(-1, DEF_SOUL_RING.FIELD);

        // Closing the field goes back to the dungeon modes in one tap.
        Play.Tap(Field.TrimEnd('/'), "OnClick_Close");
        Assert.True(Play.Shown(Select + "pop_select_dungeon_mode"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheSoulListsSortButtonTurnsTheOrderAndSaysWhichOrder()
    {
        OpenSoulWeapons(("gSoulWeaponSword", new[] { "100@0@0@0@2@1@0@", "106@0@0@0@1@0@0@" }));
        Play.Tap(Hero + "pop/icon_sword", "OnClick_Icon");
        Assert.Equal((GLOBAL.WORD_SORT_GRADEUP, GLOBAL.WORD_SOUL_SWORD),
            (Play.Label(List + "pop/list/sorting/name"), Play.Label(List + "pop/list/sorting/weapon/name")));

        Play.Tap(List + "pop", "OnClick_ChangeSorting");
        Assert.Equal(GLOBAL.WORD_SORT_GRADEDOWN, Play.Label(List + "pop/list/sorting/name"));
        Assert.Equal(1, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[0].Grade);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SixOneStarRingsAndTheirCashMakeATwoStarRing()
    {
        int[] rings = new int[100];
        for (int skill = 0; skill < 6; skill++) rings[skill * 10 + 1] = 1;
        OpenSoulWeapons(("gNewBestStage", 5000), ("gCash", 5000), ("gSoulRingCount", rings));
        const string Ring = Select + "pop_soul_field/pop_soul_ring/";
        Play.Tap(Select + "pop_select_dungeon_mode", "OnClick_OpenSoulField");
        Play.Tap(Select + "pop_soul_field", "OnClick_Tap2");
        Assert.False(Play.Shown(Ring + "pop_soul_ring_assemble_confirm") || Play.Shown(Ring + "pop_soul_ring_disassemble"));

        // The owned rows are named by their ring's skill; each tap puts one ring in the make slots.
        Play.Tap(Ring.TrimEnd('/'), "OnClick_OpenAssemble");
        for (int skill = 0; skill < 6; skill++) Play.Tap(Ring + "pop_soul_ring_assemble_confirm/Grid/" + skill, "OnClick");
        Play.Tap(Ring + "pop_soul_ring_assemble_confirm", "OnClick_Assemble");
        Assert.Equal(2000, DEF.Cash);
        Assert.Equal(1, System.Linq.Enumerable.Sum(DEF.gSoulRingCount));
        Assert.Contains(System.Linq.Enumerable.Range(0, 8), skill => DEF.gSoulRingCount[skill * 10 + 2] == 1);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheOptionResetAndTheSetChangeAreTakenFromCash()
    {
        // A player with cash but no rubies, the reroll count at its cap and one item of each kind.
        OpenSoulWeapons(("gCash", 5000), ("gRuby", 0), ("gSOUL_OPT_CHANGE_COUT", 50),
            ("gRankingItemResetOption", 1), ("gRankingItemChangeSet", 1),
            ("gSoulWeaponSword", new[] { "100@0@0@0@0@1@0@" }));
        Play.Tap(Hero + "pop/icon_sword", "OnClick_Icon");

        // Resetting the reroll count takes 2000 cash.
        Play.Tap(List + "pop/chnage_option", "OnClick_OpenChanagePOPOption");
        Play.Tap(List + "pop_chnage_soul_option/button_reset", "OnClick_ResetOption");
        Play.Tap(List + "pop_chnage_soul_option/button_reset_ok", "OnClick_Confirm_Reset_OK");
        Assert.Equal((0L, 5000L - 2000, 0), (DEF.Ruby, DEF.Cash, DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT));
        Play.Tap(List + "pop_chnage_soul_option", "OnClick_Close");

        // Changing the set takes 3000 cash.
        Play.Tap(List + "pop/chnage_sort", "OnClick_OpenChanagePOPSort");
        Play.Tap(List + "pop_chnage_soul_sort/button_change", "OnClick_Change");
        Play.Tap(List + "pop_chnage_soul_sort/button_change_ok", "OnClick_Change_OK");
        Assert.Equal((0L, 0L, 0), (DEF.Ruby, DEF.Cash, DEF.gRankingItemChangeSet));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void GradeUpSpendsTheReservedCardNotOneTappedOnceAfterIt()
    {
        // Worn: a shield at plus 10, level 10, with two spares like it (the list shows them first).
        OpenSoulWeapons(("gCash", 1000),
            ("gSoulWeaponShield", new[] { "101@10@10@0@0@1@0@", "107@10@10@0@0@0@0@", "108@10@10@0@0@0@0@" }));
        const string Grid = List + "pop_soul_gradeup/pop/list/Scroll View/Grid/";
        Play.Tap(Hero + "pop/icon_shield", "OnClick_Icon");
        Play.Tap(List + "pop", "OnClick_OpenGradeUP");
        int reserved = DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD)[0].Weapon;
        int tapped = DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD)[1].Weapon;

        // Two taps reserve the first spare; one tap on the second only selects it.
        Play.Tap(Grid + "icon(Clone)#1", "OnClick_Select");
        Play.Tap(Grid + "icon(Clone)#1", "OnClick_Select");
        Play.Tap(Grid + "icon(Clone)#2", "OnClick_Select");
        Play.Tap(List + "pop_soul_gradeup/pop/button_up", "OnClick_UP");
        var left = System.Linq.Enumerable.Where(DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD), w => !w.IsDelete);
        Assert.DoesNotContain(left, w => w.Weapon == reserved);
        Assert.Contains(left, w => w.Weapon == tapped);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheStoneUpgradeShowsItsStonesAgainWhenReopenedAfterABackKey()
    {
        // One soul box's stone, as above, upgraded on the hero page's necklaces.
        OpenSoulWeapons(("gDungeonSoulGage", new[] { 10, 0, 0, 0, 0, 0, 0, 0, 0, 0 }),
            ("gDungeonSoulRewardSort", new[] { (int)DEF.SoulStone.CRT, 0, 0, 0, 0, 0, 0, 0, 0, 0 }));
        Play.Tap(Select + "pop_dungeon/list_4", "OnClick_GetSoulBox");
        Play.Tap(Select + "pop_soulbox_result", "OnClick_Close");
        Play.Tap(Select.TrimEnd('/'), "OnClick_GoSoulStone");
        const string Stones = Play.Root + "page_hero/pop_soul_stone/";
        const string Upgrade = Stones + "pop_stone_upgrade/";
        string stone = Stones + "Scroll View/show_list/icon_stone(Clone)#" + (1 + (int)DEF.SoulStone.CRT);

        // The upgrade's result hides the owned stones and the selector; the back key closes the popup
        // there.
        Play.Tap(stone, "OnClick_OpenUpgradePOP");
        Play.Tap(Upgrade + "pop/select/button_base", "OnClick_Start_Base");
        Play.Wait(1);
        Assert.False(Play.Shown(Upgrade + "pop/select"));
        DEF.gBACKKEY = true;
        Play.Wait(Engine.FixedStep);
        Assert.False(Play.Shown(Upgrade.TrimEnd('/')));

        // Opened again, it shows them.
        Play.Tap(stone, "OnClick_OpenUpgradePOP");
        Assert.True(Play.Shown(Upgrade + "pop/select"));
        Assert.True(Play.Shown(Upgrade + "have_list/Grid"));
        Assert.Empty(Engine.Exceptions);
    }
}
