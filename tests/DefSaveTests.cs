using ScottGarland;
using Xunit;

/// <summary>
/// The save: what a game has done comes back from DEF.SAVE through DEF.LOAD_DATA, and the
/// currency bookkeeping that the start check reports to the server.
/// </summary>
[Collection("game state")]
public class DefSaveTests
{
    [Fact]
    public void AGamePlayedAndSavedLoadsBackTheSame()
    {
        RootInit.gLoadBlock = false;
        RootInit.gSaveBlock = false;
        // A new player, with no save stored by an earlier run.
        UnityEngine.PlayerPrefs.DeleteAll();
        DEF.LOAD_DATA(Play.NewPlayer);
        DEF.Define();

        // Play: currencies, stage, weapons, a pet, soul weapon and stone, an accessory set in a
        // slot, jewels, village, treasure, an emblem necklace and the day's best stage.
        DEF.UseCash(1234);
        DEF.UseCash(-34);
        DEF.UseSoulIAP(5000);
        DEF.UseRuby(77);
        DEF.PlusCoin(new BigInteger("123456789012345678901234567890"));
        DEF.UseEmble(999);
        DEF.KnightSoul += 42;
        DEF.gKey += 3;
        for (int i = 0; i < 57; i++) DEF.MonsterKill(false);
        DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 31);
        DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 30);
        DEF.PetGet(3, 21);
        DEF.gPetList[3].LevelUP();
        DEF.gPetList[3].PlusUP();
        DEF.gPetList[3].setATT(new BigInteger("98765432109876543210"));
        DEF.SoulWeaponListAdd(DEF.SoulWeapon.WING, new struct_soulmode_weapon(2, 3, 0, 4, 5));
        DEF.SoulWeaponList(DEF.SoulWeapon.WING)[0].FocusOn();
        DEF.SetFocusSoulWeapon(DEF.SoulWeapon.WING);
        DEF.GetSoulStoneList(DEF.SoulStone.GOLD).Add(new struct_soulstone(7));
        DEF.addStoneValue(DEF.SoulStone.GOLD, 15);
        DEF.AccesoryADD(33);
        DEF.setAccesorySetting(0, 0, 0);
        DEF.UseJewel(4, 1000);
        DEF.SetVillageBuildingLevel(2, 5);
        DEF.GetTreasure(3);
        DEF_Balancing_Emble.EmbleNacklaceADD(DEF_Balancing_Emble.HONOR_EMBLE.ATT, 12);
        item_mission_day_stage.gNOW_STAGE = 521;
        DEF.SAVE();
        string saved = EncryptedPlayerPrefs.GetString("gSave");

        // A fresh start: the new player's state, then the start-up that loads the stored save.
        DEF.gCash = 0; DEF.gSoul = 0; DEF.gRuby = 0; DEF.gCoin = 0; DEF.gEmble = 0;
        DEF.gKnightSoul = 0; DEF.gKey = 0; DEF.gHeroMonsterKillCount = 0;
        DEF.gWeaponPlus = new int[5]; DEF.gWeaponLock = new int[5];
        DEF.gPetList[3].Init(-1);
        DEF.gSoulWeaponWing.Clear(); DEF.gFocusSoulWing = null;
        DEF.gSoulStoneGold.Clear(); DEF.gSoulStoneGoldValue = 0;
        DEF.gAccesory[0] = -1; DEF.gSetAccesory[0] = -1;
        DEF.gJewel[4] = 0; DEF.gVillage = new int[25, 2]; DEF.gTreasure[0] = 0;
        DEF_Balancing_Emble.Init();
        item_mission_day_stage.gNOW_STAGE = 0;
        DEF.Define();

        Assert.Equal(1200, DEF.Cash);
        Assert.Equal(5000, DEF.Soul);
        Assert.Equal(77, DEF.Ruby);
        Assert.Equal("123456789012345678901234567890", DEF.Coin.ToString());
        Assert.Equal("999", DEF.Emble.ToString());
        Assert.Equal(12, DEF.STAGE);
        Assert.Equal(31, DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD));
        Assert.Equal(30, DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD));
        Assert.Equal(21, DEF.gPetList[3].Index);
        Assert.Equal(2, DEF.gPetList[3].Level);
        Assert.Equal(1, DEF.gPetList[3].Plus);
        Assert.Equal("98765432109876543210", DEF.gPetList[3].getATT.ToString());
        Assert.Equal(-1, DEF.gPetList[4].Index);
        Assert.Single(DEF.SoulWeaponList(DEF.SoulWeapon.WING));
        Assert.Same(DEF.SoulWeaponList(DEF.SoulWeapon.WING)[0], DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING));
        Assert.Equal(3, DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Grade);
        Assert.Equal(1, DEF.GetSoulStoneListCount(DEF.SoulStone.GOLD));
        Assert.Equal(15, DEF.getStoneValue(DEF.SoulStone.GOLD));
        Assert.Equal(33, DEF.AccesoryList(0));
        Assert.Equal(0, DEF.FindAccesorySetting(0, 0));
        Assert.Equal("1000", DEF.getJewelCount(4).ToString());
        Assert.Equal(5, DEF.VillageBuildingLevel(2));
        Assert.Equal(1, DEF.GetTreasureCount);
        Assert.Equal(1, DEF_Balancing_Emble.EmbleNacklaceLevelCount(DEF_Balancing_Emble.HONOR_EMBLE.ATT, 12));
        Assert.Equal(521, item_mission_day_stage.gNOW_STAGE);
        // Everything else too: the loaded state saves to the same text.
        Assert.Equal(saved, DEF.getSaveData());
    }

    [Fact]
    public void PurchasedPayoutsAreNotCountedAsFreeGains()
    {
        long cash = DEF.Cash, ruby = DEF.Ruby, averageCash = DEF.gAverageCash, averageRuby = DEF.gAverageRuby;

        DEF.UseCash(100);
        DEF.UseCash(-40);
        DEF.UseCashIAP(3300);
        DEF.UseRubyIAP(6000);

        Assert.Equal(cash + 100 - 40 + 3300, DEF.Cash);
        Assert.Equal(ruby + 6000, DEF.Ruby);
        Assert.Equal(averageCash + 100, DEF.gAverageCash);
        Assert.Equal(averageRuby, DEF.gAverageRuby);
    }
}
