/*
 * Drives the hero, upgrade and dungeon pages through scene taps to check how gold, honor and cash
 * are spent on a sword level, honor-row levels and the key level, and that refused or repeated
 * taps change nothing. Each test seeds saved values with Play.Returning, navigates from the field,
 * taps buttons by scene path and compares DEF fields against prices read from the balancing
 * helpers, so the checks follow changes in the balancing tables. Refusals are checked through the
 * shared alert popup's text key, and every test ends by requiring that no engine exception was
 * logged.
 */
using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>Weapon, honor and key-level upgrades, from a returning player's start.</summary>
[Collection("game state")]
public class HeroJobTests
{
    const string Field = Play.Root + "page_field";
    /// <summary>
    /// The shared alert popup; its pop/text label holds the alert's key.
    /// </summary>
    const string Alert = "UI Root/Camera/pop";

    [Fact]
    public void GoldBuysTheNextSwordHonorBuysUpgradeLevelsAndCashTheKeyLevel()
    {
        // Stage 1001 outlasts the test, so no kill adds gold. The sword's next level is unlocked.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gHeroMonsterKillCount", 5000), ("gCoin", "100000"),
            ("gWeaponLock", new[] { 1, 0, 0, 0, 0 }), ("gEmble", "5000"), ("gCash", 3000), ("gManagerLevel", 1), ("gRankingID", "HERO"));

        // The sword list's second row (level 2) opens the upgrade popup, which takes its gold.
        Play.Tap(Field, "OnClick_GoHero");
        Play.Tap(Play.Root + "page_hero/scroll_1/Grid/item(Clone)#2/button", "OnClick_Upgrade");
        const string Upgrade = Play.Root + "page_hero/pop_weapon_upgrade";
        Assert.True(Play.Shown(Upgrade));
        // The price is read before the upgrade, at the level being bought, so it matches the gold
        // the tap takes.
        BigInteger price = DEF_Balancing_Weapon.getWeapon_UpGold(DEF.WEAPON.SWORD);
        Play.Wait(0.5f);
        Play.Tap(Upgrade, "OnClick_UpgradeCoin");
        Assert.Equal(100000 - price, DEF.Coin);
        // The level is only checked after the popup has closed and half a second more has passed.
        Play.Wait(5);
        Play.Tap(Upgrade, "OnClick_Close");
        Play.Wait(0.5f);
        Assert.Equal(1, DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD));
        Assert.False(Play.Shown(Upgrade));

        // Honor row 5 takes ten levels a tap (the page's "+ LV.10"); the next ten cost more than is left.
        Play.Tap(Field, "OnClick_GoUpgrade");
        const string Row = Play.Root + "page_upgrade/in_page_upgrade/Scroll View/Grid/item(Clone)#6/button";
        // Ten levels are expected to cost ten times the row's level-0 price: 5000 - price x 10.
        BigInteger left = 5000 - DEF_Balancing_Emble.getHeroUpgradeHonor(5, 0) * 10;
        Play.Tap(Row, "OnClick_LevelUP");
        Assert.Equal(10, DEF.getHeroUpgrade(5));
        Assert.Equal(left, DEF.Emble);
        Assert.False(Play.Shown(Alert));
        // The second tap finds too little honor, so the level and the honor stay as they were and
        // the alert shows.
        Play.Tap(Row, "OnClick_LevelUP");
        Assert.Equal(10, DEF.getHeroUpgrade(5));
        Assert.Equal(left, DEF.Emble);
        Assert.True(Play.Shown(Alert));
        Assert.Equal("alert/alert_less_emble", Play.Label(Alert + "/pop/text"));
        Play.Tap(Alert, "OnClick_Close");

        // The key level, from the dungeon list: 3000 cash, after a confirm.
        Play.Tap(Field + "/pop_select_dungeon", "Open");
        Play.Tap(Field + "/pop_select_dungeon/pop_select_dungeon_mode", "OnClick_GoDungeon");
        Play.Tap(Field + "/pop_select_dungeon", "OnClick_Open_Dimention_Key");
        const string Key = Field + "/pop_select_dungeon/pop_dungeon/pop_auto_upgrade";
        Assert.True(Play.Shown(Key));
        Play.Tap(Key, "OnClick_LevelUP_First");
        Assert.True(Play.Shown(Key + "/confirm"));
        Play.Tap(Key, "OnClick_LevelUP");
        Assert.Equal(1, DEF.AUTO_KEY_LEVEL);
        // The seeded 3000 cash is exactly the key level's price, so none is left.
        Assert.Equal(0, DEF.Cash);
        Assert.Equal("LV.1", Play.Label(Key + "/key/level"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ASecondOkTapWhileTheUpgradePopupClosesAddsNoLevel()
    {
        // One paid sword upgrade, then two OK taps before the popup is gone: one level, one count.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gHeroMonsterKillCount", 5000), ("gCoin", "100000"),
            ("gWeaponLock", new[] { 1, 0, 0, 0, 0 }));
        Play.Tap(Field, "OnClick_GoHero");
        Play.Tap(Play.Root + "page_hero/scroll_1/Grid/item(Clone)#2/button", "OnClick_Upgrade");
        const string Upgrade = Play.Root + "page_hero/pop_weapon_upgrade";
        Play.Wait(0.5f);
        Play.Tap(Upgrade, "OnClick_UpgradeCoin");
        Play.Wait(5);
        // The count is taken once the paid upgrade has run, before either close tap.
        int count = DEF.gWeaponUpCount;
        Play.Tap(Upgrade, "OnClick_Close");
        // The second close reaches the popup while it is still closing.
        Play.Tap(Upgrade, "OnClick_Close");
        Play.Wait(0.5f);
        Assert.Equal(1, DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD));
        // Only one upgrade is counted, however many close taps came.
        Assert.Equal(count + 1, DEF.gWeaponUpCount);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ARaisedLevelStepIsWhatAnHonorRowTakesAtTheNextTap()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gEmble", "100000"), ("gEmbleUPStep", 10));
        Play.Tap(Field, "OnClick_GoUpgrade");
        // With the step seeded at 10, this tap raises it, and the next row tap takes 100 levels at
        // once.
        Play.Tap(Play.Root + "page_upgrade/in_page_upgrade", "OnClick_OnClick_LevelStepUP");
        Play.Tap(Play.Root + "page_upgrade/in_page_upgrade/Scroll View/Grid/item(Clone)#6/button", "OnClick_LevelUP");
        Assert.Equal(100, DEF.getHeroUpgrade(5));
        // Worked: 100000 less the row's level-0 price times 100 levels.
        Assert.Equal(100000 - DEF_Balancing_Emble.getHeroUpgradeHonor(5, 0) * 100, DEF.Emble);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnEventSwordWantsItsCashAndItsPopupClosesAtOnce()
    {
        const string Sword = Play.Root + "page_hero/pop_event_sword";
        // The seeded cash is too little for the first event sword, so the buy is refused.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 49999));
        Play.Tap(Field, "OnClick_GoHero");
        Play.Tap(Play.Root + "page_hero", "OnClick_OpenEventSword");
        // The first row has the focus, so a tap on it is the buy.
        Play.Tap(Sword + "/pop/scroll/Grid/scroll_item_event_sword(Clone)#1", "OnClick");
        Assert.Equal("alert/alert_less_cash", Play.Label(Alert + "/pop/text"));
        // The refusal leaves the cash and the first event sword's count unchanged.
        Assert.Equal((49999, 0), (DEF.Cash, DEF.gEventSword[0]));
        Play.Tap(Alert, "OnClick_Close");
        Play.Tap(Sword, "OnClick_Close");
        // No wait follows the close tap: the popup is hidden at once.
        Assert.False(Play.Shown(Sword));
        Assert.Empty(Engine.Exceptions);
    }
}
