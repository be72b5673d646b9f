using UnityEngine;
using Xunit;

/// <summary>
/// Popups with rules of their own, driven the way their screens drive them: soul-weapon level-up,
/// grade-up and blessed plus from the soul list, and a PvP fight.
/// </summary>
[Collection("game state")]
public class PopupTests
{
    static void NewGame()
    {
        Engine.Reset();
        RootInit.gLoadBlock = true;
        RootInit.gSaveBlock = true;
        DEF.Define();
        GLOBAL.Init();
        Datamanager.LoadData();
        DEF_Balancing_SoulMode.Init();
        for (int i = 0; i <= (int)DEF.SoulWeapon.ACCESSORY; i++)
        {
            DEF.SoulWeaponList((DEF.SoulWeapon)i).Clear();
            DEF.SetFocusSoulWeapon((DEF.SoulWeapon)i);
        }
        DEF.gCash = 0;
    }

    /// <summary>The hero screen and its soul list, open on the sword list with nTarget shown.</summary>
    static pop_soul_list OpenSwordList(GameObject nHero, struct_soulmode_weapon nTarget)
    {
        nHero.AddComponent<pop_hero_soulweapon>().Open_pop_soul_list(DEF.SoulWeapon.SWORD);
        pop_soul_list list = nHero.transform.Find("pop_soul_list").GetComponent<pop_soul_list>();
        // What the list icon of the piece does when tapped.
        list.Refresh(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).IndexOf(nTarget));
        return list;
    }

    [Fact]
    public void SoulWeaponLevelUpTakesItsPriceAndFeedsAPieceIntoLevels()
    {
        NewGame();
        var target = new struct_soulmode_weapon(0, 0, 0, 0, 0);
        var food = new struct_soulmode_weapon(6, 0, 0, 0, 0);
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, target);
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, food);
        DEF.gSoulItemBase = 50;

        var hero = new GameObject("pop_hero_soulweapon");
        pop_soul_list list = OpenSwordList(hero, target);
        list.OnClick_OpenLevelUP();
        pop_soul_levelup levelup = hero.transform.Find("pop_soul_list/pop_soul_levelup").GetComponent<pop_soul_levelup>();
        int foodIndex = DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).IndexOf(food);
        Assert.False(levelup.RefreshSelectedItem(foodIndex));   // first tap selects
        Assert.True(levelup.RefreshSelectedItem(foodIndex));    // second tap feeds it
        levelup.OnClick_UP();

        // A grade-0 piece gives 22 exp; 10 exp a level: two levels and 2 exp over, for 20 base items.
        Assert.Equal(30, DEF.gSoulItemBase);
        Assert.Equal(2, target.Level);
        Assert.Equal(2, target.Exp);
        Assert.True(food.IsDelete);
        Assert.Equal("2", hero.transform.Find("pop_soul_list/pop/info/icon/level").GetComponent<UILabel>().text);
    }

    [Fact]
    public void SoulWeaponGradeUpRaisesTheGradeForCashAndAPiece()
    {
        NewGame();
        var target = new struct_soulmode_weapon(0, 0, 10, 10, 0);
        var piece = new struct_soulmode_weapon(6, 0, 10, 10, 0);
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, target);
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, piece);
        DEF.gCash = 1000;

        var hero = new GameObject("pop_hero_soulweapon");
        pop_soul_list list = OpenSwordList(hero, target);
        list.OnClick_OpenGradeUP();
        pop_soul_gradeup gradeup = hero.transform.Find("pop_soul_list/pop_soul_gradeup").GetComponent<pop_soul_gradeup>();
        int pieceIndex = DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).IndexOf(piece);
        gradeup.RefreshSelectedItem(pieceIndex);
        gradeup.RefreshSelectedItem(pieceIndex);
        gradeup.OnClick_UP();

        Assert.Equal(1000 - 300, DEF.Cash);
        Assert.Equal(1, target.Grade);
        Assert.Equal(0, target.Plus);
        Assert.True(piece.IsDelete);
    }

    [Fact]
    public void BlessedPlusStonesAlwaysAddAPlus()
    {
        NewGame();
        var target = new struct_soulmode_weapon(0, 1, 3, 0, 0);
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, target);
        DEF.gSoulItemPlusBless = 30;
        DEF.gSoulItemPlus = 0;

        var hero = new GameObject("pop_hero_soulweapon");
        pop_soul_list list = OpenSwordList(hero, target);
        list.OnClick_OpenPlusUP();
        pop_soul_plus plus = hero.transform.Find("pop_soul_list/pop_soul_plus").GetComponent<pop_soul_plus>();
        plus.OnClick_UP();          // no plus stones: nothing happens
        plus.OnClick_UP_Bless();

        Assert.Equal(4, target.Plus);
        Assert.Equal(30 - 12, DEF.gSoulItemPlusBless);   // 10 + 2 per grade
    }

    [Fact]
    public void PvpWinAddsToTheStreakAndALossKeepsItThenResets()
    {
        NewGame();
        DEF.gPVPWin = 2;
        var dungeon = new GameObject("dungeon_pvp").AddComponent<dungeon_pvp>();
        dungeon.Init(new GameObject("pop_select_dungeon").AddComponent<pop_select_dungeon>(), null);

        pop_select_dungeon_pvp.gnowEnermyATT = 0;
        pop_select_dungeon_pvp.gnowEnermyCRT = 0;
        pop_select_dungeon_pvp.gnowEnermyCRTRate = 0;
        pop_select_dungeon_pvp.gnowEnermyDEF = 0;
        pop_select_dungeon_pvp.gnowEnermyHP = 10;
        dungeon.Open();
        Engine.Run(1.2f);   // one blow each way
        Assert.Equal(3, DEF.gPVPWin);

        pop_select_dungeon_pvp.gnowEnermyATT = 1000000;
        pop_select_dungeon_pvp.gnowEnermyHP = 1000000000;
        dungeon.Open();
        Engine.Run(1.2f);
        Assert.Equal(0, DEF.gPVPWin);
        Assert.Equal(3, pop_pvp_reward.gLastWin);
    }
}
