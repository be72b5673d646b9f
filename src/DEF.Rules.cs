using UnityEngine;
using System;
using System.Collections.Generic;

using ScottGarland;

/// <summary>
/// The part of DEF that works the player's state kept in DEF.State.cs: currencies and their
/// spending, stage progress, weapons, accessories, jewels, soul stones and soul weapons, village,
/// missions, events, treasure, tickets, and the small text, colour and time helpers. Saving and
/// loading are in DEF.Save.cs.
/// </summary>
public partial class DEF
{
    /// <summary>
    /// Cash (gems) and soul have no field in DEF.State.cs; they are kept here. Ruby, coin, emble
    /// and the knight soul use gRuby, gCoin, gEmble and gKnightSoul.
    /// </summary>
    public static long gCash = 0;
    public static long gSoul = 0;

    public static int gKey = 0;

    /// <summary>
    /// A new player starts with a full stock of dungeon tickets (the base of DungeonTicketMax).
    /// </summary>
    public static int gDungeonTicket = 10;
    public static long gDungeonTime = 0;

    public static int gDungeon1LV = 0;
    public static int gDungeon2LV = 0;
    public static int gDungeonSoulBestRecord = 0;

    public static int gBankLevel = 0;

    /// <summary>
    /// Seconds of frame time not yet turned into server milliseconds (MyCheckTimeCheat).
    /// </summary>
    public static float gClientFrame = 0;

    /// <summary>
    /// Field skills: start time in system ticks and length in seconds (Datamanager reads them).
    /// </summary>
    public static long gATTTime = 0;
    public static int gATTTimeMax = 0;
    public static long gSPDTime = 0;
    public static int gSPDTimeMax = 0;
    public static long gGOLDTime = 0;
    public static int gGOLDTimeMax = 0;
    public static long gPETTime = 0;
    public static int gPETTimeMax = 0;

    public static int gEventIndex = 0;
    public static int gEventCount = 0;

    public static int gFreeViedoCashCount = 0;

    /// <summary>
    /// Monsters killed since the last rebirth. Five make a stage, the fifth being the stage boss.
    /// </summary>
    public static int gHeroMonsterKillCount = 0;

    public static int gJewelBagLevel = 0;

    public static bool gPAD = false;

    /// <summary>
    /// Field pet slots; a new player has two.
    /// </summary>
    public static int gPetMaxCount = 2;

    public static int gSoulCashGatcha = 0;
    public static int gSoulSoulGatcha = 0;
    public static int gSoulStoneGatcha = 0;

    /// <summary>
    /// Old soul item focus per slot, an index into gSoulWeaponList. -1 is an empty slot.
    /// </summary>
    public static int gSoulFocusSword = -1;
    public static int gSoulFocusDefense = -1;
    public static int gSoulFocusArmor = -1;
    public static int gSoulFocusHelmet = -1;
    public static int gSoulFocusShirts = -1;
    public static int gSoulFocusPants = -1;
    public static int gSoulFocusRing = -1;
    public static int gSoulFocusNeckless = -1;

    public static int gSoulItemELSE_Index = 0;

    /// <summary>
    /// Upgraded value of each soul stone kind, in the order of the SoulStone enum.
    /// </summary>
    public static int gSoulStoneAttValue = 0;
    public static int gSoulStoneCrtValue = 0;
    public static int gSoulStonePetValue = 0;
    public static int gSoulStonePetCrtValue = 0;
    public static int gSoulStoneGoldValue = 0;
    public static int gSoulStoneMonGoldValue = 0;
    public static int gSoulStoneJewelValue = 0;
    public static int gSoulStoneEmbleValue = 0;
    public static int gSoulStoneSuperCrtValue = 0;

    public static int gTutorial = 0;
    public static int gVillageManager = 0;
    public static int gWeaponUpCount = 0;

    public static string BANNER_URL = string.Empty;

    /// <summary>
    /// The focused soul accessory; DEF.State.cs keeps the other five slots.
    /// </summary>
    public static struct_soulmode_weapon gFocusSoulAccessory = null;

    /// <summary>
    /// 1 once the reward of a field mission (pop_mission, 12 missions) is taken.
    /// </summary>
    public static int[] gMissionFinish = new int[17];

    /// <summary>
    /// 1 once the accessory tables are in the 2018-09 layout (UPDATE_201809), as a new player's
    /// are.
    /// </summary>
    public static int gUpdate201809 = 1;

#region Currency

    public static long Cash { get { return gCash; } }
    public static long Soul { get { return gSoul; } }
    public static long Ruby { get { return gRuby; } }
    public static BigInteger Coin { get { return gCoin; } }
    public static BigInteger Emble { get { return gEmble; } }

    public static long KnightSoul
    {
        get { return gKnightSoul; }
        set { gKnightSoul = value; }
    }

    public static long Dimention
    {
        get { return gDimentionStone; }
        set { gDimentionStone = value; }
    }

    /// <summary>
    /// The Use* methods add nValue: callers spend by passing a negative amount. What the game
    /// gives for free is also counted in gAverageCash / gAverageSoul / gAverageRuby, which the
    /// start check sends to the server; the *IAP variants pay out what was bought and leave those
    /// counts alone (the purchase itself is in gPurchaseMoney).
    /// </summary>
    public static void UseCash(long nValue)
    {
        gCash += nValue;
        if (nValue > 0)
            gAverageCash += nValue;
    }

    public static void UseCashIAP(long nValue)
    {
        gCash += nValue;
    }

    public static void UseSoul(long nValue)
    {
        gSoul += nValue;
        if (nValue > 0)
            gAverageSoul += nValue;
    }

    public static void UseSoulIAP(long nValue)
    {
        gSoul += nValue;
    }

    public static void UseRuby(long nValue)
    {
        gRuby += nValue;
        if (nValue > 0)
            gAverageRuby += nValue;
    }

    public static void UseRubyIAP(long nValue)
    {
        gRuby += nValue;
    }

    public static void UseEmble(BigInteger nValue)
    {
        gEmble += nValue;
    }

    public static void SetEmble(BigInteger nValue)
    {
        gEmble = nValue;
    }

    public static void PlusCoin(BigInteger nValue)
    {
        gCoin += nValue;
    }

    public static void MinusCoin(BigInteger nValue)
    {
        gCoin -= nValue;
    }

    public static void SetCoin(BigInteger nValue)
    {
        gCoin = nValue;
    }

    public static void UseJewel(int nJewel, BigInteger nValue)
    {
        gJewel[nJewel] += nValue;
    }

    public static int EMBLE_PIECE
    {
        get { return gEMBLE_PIECE; }
        set { gEMBLE_PIECE = value; }
    }

    public static int EMBLE_TICKET
    {
        get { return gEMBLE_TICKET; }
        set { gEMBLE_TICKET = value; }
    }

    public static int MANAGER_TICKET
    {
        get { return gMANAGER_TICKET; }
        set { gMANAGER_TICKET = value; }
    }

    public static int COSTUME_SUPER_TICKET
    {
        get { return gCOSTUME_SUPER_TICKET; }
        set { gCOSTUME_SUPER_TICKET = value; }
    }

    public static int ShieldPoint
    {
        get { return gShieldPoint; }
        set { gShieldPoint = value; }
    }

    public static int ShieldPointVIP
    {
        get { return gShieldPointVIP; }
        set { gShieldPointVIP = value; }
    }

    public static int SHIELDSTAR
    {
        get { return gShieldStarOrigin; }
        set { gShieldStarOrigin = value; }
    }

#endregion

#region Tickets and keys

    public static int DungeonTicket { get { return gDungeonTicket; } }

    /// <summary>
    /// 10, plus one per "Beads of Desire" ranking item, the royal ticket item, the shield's
    /// ticket bonus once it has its first star, and one per level of the first wing (Hunter's Wing).
    /// </summary>
    public static int DungeonTicketMax
    {
        get { return 10 + gRankingItem[3] + gRankingItem_vip[2] + pop_shield_upgrade.GetShieldBonus_DungeonTicket() + DEF_COSTUME.GET_WING_LEVEL(0); }
    }

    public static void UseDungeonTicket(int nDungeon)
    {
        gDungeonTicket--;
    }

    public static void MakeDungeonTicket()
    {
        gDungeonTicket++;
    }

    public static void MakePVPTicket()
    {
        gPVPTicket++;
    }

    /// <summary>
    /// 10 keys, 10 more with the "Seller's Key" ranking item.
    /// </summary>
    public static int MAX_TREASURE_KEY()
    {
        if (gRankingItem[5] > 0)
            return 20;
        return 10;
    }

    public static void MakeKey()
    {
        gKey++;
    }

    public static int AUTO_KEY_COUNT
    {
        get { return gAUTO_KEY_COUNT; }
        set { gAUTO_KEY_COUNT = value; }
    }

    public static int AUTO_KEY_LEVEL
    {
        get { return gAUTO_KEY_LEVEL; }
        set { gAUTO_KEY_LEVEL = value; }
    }

    /// <summary>
    /// Daily dungeon skips: 3 per key level, and 5 more for every 100 stages from stage 3000
    /// (DUNGEON_KEY_DESCRIPT).
    /// </summary>
    public static int AUTO_KEY_MAX
    {
        get
        {
            int nMax = gAUTO_KEY_LEVEL * 3;
            if (gNewBestStage >= 3000)
                nMax += ((gNewBestStage - 3000) / 100 + 1) * 5;
            return nMax;
        }
    }

    public static void BankLevelUP()
    {
        gBankLevel++;
    }

#endregion

#region Stage

    public static int MonsterKillCount { get { return gHeroMonsterKillCount; } }

    /// <summary>
    /// Stage 1 holds kills 0 to 4, stage 2 kills 5 to 9, and so on. Setting a stage puts the kill
    /// count at its first monster.
    /// </summary>
    public static int STAGE
    {
        get { return gHeroMonsterKillCount / 5 + 1; }
    }

    /// <summary>
    /// The fifth monster of a stage is its boss.
    /// </summary>
    public static bool CheckStageBoss { get { return gHeroMonsterKillCount % 5 == 4; } }

    /// <summary>
    /// Counts one kill. A kill in one hit may jump further: the jump skill jumps two monsters, and
    /// the dimension items 24 to 29 jump whole stages with their chance (pop_dimention.GetValue),
    /// the bigger ones only for a boss at a 5, 10, 20 or 30 stage interval.
    /// </summary>
    public static void MonsterKill(bool nOneKill)
    {
        bool nBoss = CheckStageBoss;
        int nStage = STAGE;

        gHeroMonsterKillCount++;

        if (!nOneKill)
            return;

        int nJump = 0;
        if (pop_skill_jump.IsJump())
            nJump += 2;

        if (UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(24))
            nJump += 5;

        if (nBoss)
        {
            if (UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(25))
                nJump += 5;
            if (nStage % 5 == 0 && UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(26))
                nJump += 3 * 5;
            if (nStage % 10 == 0 && UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(27))
                nJump += 5 * 5;
            if (nStage % 20 == 0 && UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(28))
                nJump += 10 * 5;
            if (nStage % 30 == 0 && UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(29))
                nJump += 20 * 5;
        }

        gHeroMonsterKillCount += nJump;
    }

    /// <summary>
    /// Fills the time dungeon monster's HP for the current dungeon level.
    /// </summary>
    public static void Dungeon1_Reset()
    {
        gDungeon1HP = DEF_Balancing_Monster.getDungeon1_MaxHP;
    }

#endregion

#region Hero

    public static long getHeroUpgrade(int nIndex)
    {
        return gHeroUpgrade[nIndex];
    }

    public static int GetHeroWeaponPlus(DEF.WEAPON nWeapon)
    {
        return gWeaponPlus[(int)nWeapon];
    }

    public static void SetHeroWeaponPlus(DEF.WEAPON nWeapon, int nPlus)
    {
        gWeaponPlus[(int)nWeapon] = nPlus;
    }

    public static int GetHeroWeaponLock(DEF.WEAPON nWeapon)
    {
        return gWeaponLock[(int)nWeapon];
    }

    public static void SetHeroWeaponLock(DEF.WEAPON nWeapon, int nLock)
    {
        gWeaponLock[(int)nWeapon] = nLock;
    }

#endregion

#region Accessory

    /// <summary>
    /// gAccesory holds the accessory value of each list entry, -1 for an empty entry. A value
    /// under 100 is a base ring (grade value/5+1, 30 to 37 grade 6), 105 to 507 are the grade
    /// (value/100) rings of skills 32, 35 and 36, and a value over 1000 is a super ring: base+1020
    /// at super level 0, +100 a level, the thousands giving the tier.
    /// </summary>
    public static int AccesoryList(int nListIndex)
    {
        UPDATE_201809();
        return gAccesory[nListIndex];
    }

    public static void AccesoryListChange(int nListIndex, int nAccesory)
    {
        UPDATE_201809();
        gAccesory[nListIndex] = nAccesory;
    }

    /// <summary>
    /// Puts the accessory in the first empty entry; with none free it is not added.
    /// </summary>
    public static void AccesoryADD(int nAccesory)
    {
        UPDATE_201809();
        for (int i = 0; i < gAccesory.Length; i++)
        {
            if (gAccesory[i] < 0)
            {
                gAccesory[i] = nAccesory;
                return;
            }
        }
    }

    /// <summary>
    /// Empties the entry in place, so the other entries keep their indices.
    /// </summary>
    public static void AccesoryREMOVE(int nListIndex)
    {
        UPDATE_201809();
        gAccesory[nListIndex] = -1;
    }

    public static bool IsAccesoryFull
    {
        get
        {
            UPDATE_201809();
            for (int i = 0; i < gAccesory.Length; i++)
            {
                if (gAccesory[i] < 0)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// A random accessory of the zero-based grade: one of its five base rings or its three rings
    /// of skills 32, 35 and 36. Grade 5 (6 stars) draws from 30 to 37.
    /// </summary>
    public static int AccesoryGetFromGatcha(int nGrade)
    {
        int nRand = UnityEngine.Random.Range(0, 1000) % 8;
        if (nGrade >= 5)
            return 30 + nRand;
        if (nRand < 5)
            return nGrade * 5 + nRand;
        return (nGrade + 1) * 100 + nRand;
    }

    public static int getAccesoryGrade(int nAccesory)
    {
        if (nAccesory < 0)
            return 0;
        if (nAccesory > 1000)
            return 6 + nAccesory / 1000;
        if (nAccesory >= 100)
            return nAccesory / 100;
        if (nAccesory >= 30)
            return 6;
        return nAccesory / 5 + 1;
    }

    public static int getAccesorySuperlevel(int nAccesory)
    {
        if (nAccesory > 1000)
            return (nAccesory / 100) % 10;
        return 0;
    }

    public static int getAccesorySetMax { get { return gAccesorySetMax; } }

    public static void OpenAccesorySetMax()
    {
        gAccesorySetMax++;
    }

    /// <summary>
    /// Slot level (0 to 2); at 2 the slot doubles its accessory.
    /// </summary>
    public static int getAccesorySlot(int nSlot)
    {
        return gSlotAccesory[nSlot];
    }

    public static void AccesorySlotUP(int nSlot)
    {
        gSlotAccesory[nSlot]++;
    }

    /// <summary>
    /// The three setting tabs. A tab of -1 is the one in use (gAccesoryListSlot).
    /// </summary>
    static int[] AccesorySettingTab(int nTab)
    {
        UPDATE_201809();
        if (nTab < 0)
            nTab = gAccesoryListSlot;
        if (nTab == 1)
            return gSetAccesory2nd;
        if (nTab == 2)
            return gSetAccesory3rd;
        return gSetAccesory;
    }

    /// <summary>
    /// The list index of the accessory set in the slot, -1 for an empty slot.
    /// </summary>
    public static int getAccesorySetting(int nSlot, int nTab)
    {
        return AccesorySettingTab(nTab)[nSlot];
    }

    public static void setAccesorySetting(int nSlot, int nTab, int nListIndex)
    {
        AccesorySettingTab(nTab)[nSlot] = nListIndex;
    }

    /// <summary>
    /// The slot of the tab that holds the list entry, -1 when it is not set there.
    /// </summary>
    public static int FindAccesorySetting(int nListIndex, int nTab)
    {
        int[] tSetting = AccesorySettingTab(nTab);
        for (int i = 0; i < tSetting.Length; i++)
        {
            if (tSetting[i] == nListIndex)
                return i;
        }
        return -1;
    }

#endregion

#region Jewel

    public static BigInteger getJewelCount(int nJewel)
    {
        return gJewel[nJewel];
    }

    public static BigInteger getJewelTotal
    {
        get
        {
            BigInteger nTotal = 0;
            for (int i = 0; i < gJewel.Length; i++)
                nTotal += gJewel[i];
            return nTotal;
        }
    }

    /// <summary>
    /// The bag level, one higher with the royal "manager's bag" ranking item.
    /// </summary>
    public static int getJewelBagLevel { get { return gJewelBagLevel + gRankingItem_vip[9]; } }

    public static void JewelBagLevelUP()
    {
        gJewelBagLevel++;
    }

    public static bool GetJewelBackFull
    {
        get { return getJewelTotal >= DEF_Balancing_Jewel.getJewelBagMax(getJewelBagLevel); }
    }

    /// <summary>
    /// Rolls the shop's jewel offer: a jewel drawn as a monster drops it, twenty monsters' worth,
    /// at 10 cash per jewel grade.
    /// </summary>
    public static void RefreshJewelBuyInfo()
    {
        gShopJewel = DEF_Balancing_Jewel.MakeJewel();
        gShopJewelCount = DEF_Balancing_Jewel.getFromMonster(false) * 20;
        if (gShopJewelCount < 1)
            gShopJewelCount = 1;
        gShopJewelCash = 10 * (gShopJewel + 1);
    }

#endregion

#region Pet

    public static void PetGet(int nSlot, int nPet)
    {
        gPetList[nSlot].Init(nPet);
    }

    /// <summary>
    /// Pets on the field (State 0).
    /// </summary>
    public static int PetFieldCount
    {
        get
        {
            int nCount = 0;
            for (int i = 0; i < gPetList.Length; i++)
            {
                if (gPetList[i].Index >= 0 && gPetList[i].State == 0)
                    nCount++;
            }
            return nCount;
        }
    }

    /// <summary>
    /// Rows of the pet list: the open slots and the row that buys the next one.
    /// </summary>
    public static int MAX_PET_SHOW { get { return gPetMaxCount + 1; } }

#endregion

#region Soul stone

    public static List<struct_soulstone> GetSoulStoneList(DEF.SoulStone nSort)
    {
        switch (nSort)
        {
            case SoulStone.ATT: return gSoulStoneAtt;
            case SoulStone.CRT: return gSoulStoneCrt;
            case SoulStone.PET_ATT: return gSoulStonePet;
            case SoulStone.PET_CRT: return gSoulStonePetCrt;
            case SoulStone.GOLD: return gSoulStoneGold;
            case SoulStone.MONGOLD: return gSoulStoneMonGold;
            case SoulStone.JEWEL: return gSoulStoneJewel;
            case SoulStone.EMBLE: return gSoulStoneEmble;
        }
        return gSoulStoneSuperCrt;
    }

    public static int GetSoulStoneListCount(DEF.SoulStone nSort)
    {
        int nCount = 0;
        List<struct_soulstone> tList = GetSoulStoneList(nSort);
        for (int i = 0; i < tList.Count; i++)
        {
            if (!tList[i].IsDelete)
                nCount++;
        }
        return nCount;
    }

    /// <summary>
    /// Drops deleted stones from every list.
    /// </summary>
    public static void SoulRingListRefreshAll()
    {
        for (int i = 0; i <= (int)SoulStone.SUPERCRT; i++)
            GetSoulStoneList((SoulStone)i).RemoveAll(n => n.IsDelete);
    }

    public static long getStoneValue(DEF.SoulStone nSort)
    {
        switch (nSort)
        {
            case SoulStone.ATT: return gSoulStoneAttValue;
            case SoulStone.CRT: return gSoulStoneCrtValue;
            case SoulStone.PET_ATT: return gSoulStonePetValue;
            case SoulStone.PET_CRT: return gSoulStonePetCrtValue;
            case SoulStone.GOLD: return gSoulStoneGoldValue;
            case SoulStone.MONGOLD: return gSoulStoneMonGoldValue;
            case SoulStone.JEWEL: return gSoulStoneJewelValue;
            case SoulStone.EMBLE: return gSoulStoneEmbleValue;
        }
        return gSoulStoneSuperCrtValue;
    }

    public static void addStoneValue(DEF.SoulStone nSort, int nValue)
    {
        switch (nSort)
        {
            case SoulStone.ATT: gSoulStoneAttValue += nValue; break;
            case SoulStone.CRT: gSoulStoneCrtValue += nValue; break;
            case SoulStone.PET_ATT: gSoulStonePetValue += nValue; break;
            case SoulStone.PET_CRT: gSoulStonePetCrtValue += nValue; break;
            case SoulStone.GOLD: gSoulStoneGoldValue += nValue; break;
            case SoulStone.MONGOLD: gSoulStoneMonGoldValue += nValue; break;
            case SoulStone.JEWEL: gSoulStoneJewelValue += nValue; break;
            case SoulStone.EMBLE: gSoulStoneEmbleValue += nValue; break;
            default: gSoulStoneSuperCrtValue += nValue; break;
        }
    }

#endregion

#region Soul weapon

    public static List<struct_soulmode_weapon> SoulWeaponList(DEF.SoulWeapon nSort)
    {
        switch (nSort)
        {
            case SoulWeapon.SWORD: return gSoulWeaponSword;
            case SoulWeapon.SHIELD: return gSoulWeaponShield;
            case SoulWeapon.HELMET: return gSoulWeaponHelmet;
            case SoulWeapon.ARMOR: return gSoulWeaponArmor;
            case SoulWeapon.WING: return gSoulWeaponWing;
        }
        return gSoulWeaponAccessory;
    }

    public static void SoulWeaponListAdd(DEF.SoulWeapon nSort, struct_soulmode_weapon nWeapon)
    {
        SoulWeaponList(nSort).Add(nWeapon);
    }

    /// <summary>
    /// Drops deleted weapons from every list. The focused weapons stay the same objects.
    /// </summary>
    public static void SoulWeaponListRefreshAll()
    {
        for (int i = 0; i <= (int)SoulWeapon.ACCESSORY; i++)
            SoulWeaponList((SoulWeapon)i).RemoveAll(n => n.IsDelete);
    }

    public static struct_soulmode_weapon GetFocusSoulWeapon(DEF.SoulWeapon nSort)
    {
        switch (nSort)
        {
            case SoulWeapon.SWORD: return gFocusSoulSword;
            case SoulWeapon.SHIELD: return gFocusSoulShield;
            case SoulWeapon.HELMET: return gFocusSoulHelmet;
            case SoulWeapon.ARMOR: return gFocusSoulArmor;
            case SoulWeapon.WING: return gFocusSoulWing;
        }
        return gFocusSoulAccessory;
    }

    /// <summary>
    /// Takes the first focused weapon of the list as the slot's focus (null when none) and
    /// returns its list index, -1 when none.
    /// </summary>
    public static int SetFocusSoulWeapon(DEF.SoulWeapon nSort)
    {
        List<struct_soulmode_weapon> tList = SoulWeaponList(nSort);
        int nIndex = -1;
        for (int i = 0; i < tList.Count; i++)
        {
            if (tList[i].IsFocus && !tList[i].IsDelete)
            {
                nIndex = i;
                break;
            }
        }

        struct_soulmode_weapon tFocus = nIndex >= 0 ? tList[nIndex] : null;
        switch (nSort)
        {
            case SoulWeapon.SWORD: gFocusSoulSword = tFocus; break;
            case SoulWeapon.SHIELD: gFocusSoulShield = tFocus; break;
            case SoulWeapon.HELMET: gFocusSoulHelmet = tFocus; break;
            case SoulWeapon.ARMOR: gFocusSoulArmor = tFocus; break;
            case SoulWeapon.WING: gFocusSoulWing = tFocus; break;
            default: gFocusSoulAccessory = tFocus; break;
        }
        return nIndex;
    }

    /// <summary>
    /// The option of that kind summed over the focused weapons, as a percent of nValue.
    /// </summary>
    public static long OPTION_VALUE(long nValue, DEF_Balancing_SoulMode.OPTION nOption)
    {
        long nPercent = 0;
        for (int i = 0; i <= (int)SoulWeapon.ACCESSORY; i++)
        {
            struct_soulmode_weapon tWeapon = GetFocusSoulWeapon((SoulWeapon)i);
            if (tWeapon != null)
                nPercent += tWeapon.GetOption((int)nOption);
        }
        return nValue * nPercent / 100;
    }

    /// <summary>
    /// The old soul item at a list index, -1 for an index outside the list (an empty focus).
    /// </summary>
    public static int GetSoulWeaponInList_OLD(int nIndex)
    {
        if (nIndex < 0 || nIndex >= gSoulWeaponList.Length)
            return -1;
        return gSoulWeaponList[nIndex];
    }

#endregion

#region Village

    public static int VillageBuildingLevel(int nIndex)
    {
        return gVillage[nIndex, 0];
    }

    public static void SetVillageBuildingLevel(int nIndex, int nLevel)
    {
        gVillage[nIndex, 0] = nLevel;
    }

    public static long GetBuildingTime(int nIndex)
    {
        return gVillageTime[nIndex];
    }

    public static void SetBuildingTime(int nIndex, long nTime)
    {
        gVillageTime[nIndex] = nTime;
    }

#endregion

#region Mission and event

    public static bool getMissionFinish(int nIndex)
    {
        return gMissionFinish[nIndex] > 0;
    }

    public static void setMissionFinish(int nIndex)
    {
        gMissionFinish[nIndex] = 1;
    }

    /// <summary>
    /// Missions of pop_mission whose reward is ready (done and not yet taken).
    /// </summary>
    public static int CheckMissionClear
    {
        get
        {
            int nCount = 0;
            for (int i = 0; i < 12; i++)
            {
                if (DEF_MISSION.ReadyReward(i))
                    nCount++;
            }
            return nCount;
        }
    }

    /// <summary>
    /// Google Play achievement id of a game achievement ("10_weapon" ... "100_weapon", "1_reset"
    /// ... "10_reset"); the ids are placeholders in this tree like the other store ids. Any other
    /// name has no id.
    /// </summary>
    public static string MISSION_ANDROID(string nAchievement)
    {
        if (nAchievement.EndsWith("_weapon") || nAchievement.EndsWith("_reset"))
            return "YOUR_ANDROID_ACHIEVEMENT_ID_" + nAchievement;
        return string.Empty;
    }

    public static int Event { get { return gEvent; } }

    public static void SetEvent(int nEvent)
    {
        gEvent = nEvent;
    }

    public static int EventCount { get { return gEventCount; } }

    public static void EventCountInit()
    {
        gEventCount = 0;
    }

    public static void EventCountUP()
    {
        gEventCount++;
    }

#endregion

#region Treasure

    /// <summary>
    /// gTreasure: -1 a locked slot, 0 an empty one, 1 to 4 a box of that level.
    /// </summary>
    public static void GetTreasure(int nSort)
    {
        for (int i = 0; i < gTreasure.Length; i++)
        {
            if (gTreasure[i] == 0)
            {
                gTreasure[i] = nSort;
                return;
            }
        }
    }

    public static int GetTreasureCount
    {
        get
        {
            int nCount = 0;
            for (int i = 0; i < gTreasure.Length; i++)
            {
                if (gTreasure[i] > 0)
                    nCount++;
            }
            return nCount;
        }
    }

    /// <summary>
    /// Unlocked slots.
    /// </summary>
    public static int GetTreasureMax
    {
        get
        {
            int nCount = 0;
            for (int i = 0; i < gTreasure.Length; i++)
            {
                if (gTreasure[i] >= 0)
                    nCount++;
            }
            return nCount;
        }
    }

#endregion

#region Data steps

    /// <summary>
    /// The second and third accessory setting tabs came in 2018-09: a save from before holds them
    /// as zeros, which would read as list entry 0 set in every slot, so they are emptied (-1).
    /// Runs once for such a save; the accessory reads call it first.
    /// </summary>
    public static void UPDATE_201809()
    {
        if (gUpdate201809 > 0)
            return;
        gUpdate201809 = 1;

        for (int i = 0; i < gSetAccesory2nd.Length; i++)
        {
            gSetAccesory2nd[i] = -1;
            gSetAccesory3rd[i] = -1;
        }
    }

    /// <summary>
    /// Soul rings came in 2019-04. Ring data is never 0 (stars start at 1), so slots still at 0
    /// are from before: slot 0 becomes open and empty (-1), the others locked (-100) until bought
    /// with ruby. The soul ring reads call it first.
    /// </summary>
    public static void UPDATE_20190408()
    {
        if (gSoulRingSetting[0] != 0)
            return;

        gSoulRingSetting[0] = -1;
        for (int i = 1; i < gSoulRingSetting.Length; i++)
        {
            if (gSoulRingSetting[i] == 0)
                gSoulRingSetting[i] = -100;
        }
    }

    /// <summary>
    /// Keeps the field's data sound while it plays: an empty pet slot object or jewel count is
    /// filled in, and a jewel count below zero is set back to zero.
    /// </summary>
    public static void NoProblem_ver1002()
    {
        for (int i = 0; i < gPetList.Length; i++)
        {
            if (gPetList[i] == null)
            {
                gPetList[i] = new struct_save_pet();
                gPetList[i].Init(-1);
            }
        }
        for (int i = 0; i < gJewel.Length; i++)
        {
            if ((object)gJewel[i] == null || gJewel[i] < 0)
                gJewel[i] = 0;
        }
    }

#endregion

#region Text, colour, time

    public static void DEBUG(string nLog)
    {
        if (RootInit.gLog)
            Debug.Log(nLog);
    }

    public static void ERROR(string nLog)
    {
        Debug.LogError(nLog);
    }

    public static string GetLanguage()
    {
        return Application.systemLanguage.ToString();
    }

    /// <summary>
    /// Device time in ticks (100 ns): callers divide a difference by 10,000,000 for seconds.
    /// </summary>
    public static long GetSystemTime()
    {
        return DateTime.Now.Ticks;
    }

    /// <summary>
    /// Remaining seconds as "HH:MM:SS", or "Day-N" from one day on. Null once the time is up (0 or
    /// less), which callers take as expired.
    /// </summary>
    public static string GetIngTimeFormat(long nSecond)
    {
        if (nSecond <= 0)
            return null;

        gTempTimeStr.Remove(0, gTempTimeStr.Length);
        if (nSecond >= 24 * 60 * 60)
        {
            gD = (nSecond / (24 * 60 * 60)).ToString();
            gTempTimeStr.Append("Day-");
            gTempTimeStr.Append(gD);
            return gTempTimeStr.ToString();
        }

        gH = (nSecond / 3600).ToString("00");
        gM = (nSecond / 60 % 60).ToString("00");
        gS = (nSecond % 60).ToString("00");
        gTempTimeStr.Append(gH);
        gTempTimeStr.Append(":");
        gTempTimeStr.Append(gM);
        gTempTimeStr.Append(":");
        gTempTimeStr.Append(gS);
        return gTempTimeStr.ToString();
    }

    public static Color getColor(int nR, int nG, int nB)
    {
        gColor.r = nR / 255f;
        gColor.g = nG / 255f;
        gColor.b = nB / 255f;
        gColor.a = 1f;
        return gColor;
    }

    public static void SetActive(GameObject nObject, bool nActive)
    {
        if (nObject.activeSelf != nActive)
            nObject.SetActive(nActive);
    }

    /// <summary>
    /// Text of a skill number (pets and accessories share them): 11-16 pet attack (PS1), 21-26
    /// hero support (PS2), 31-36 gold (PS3), 41-42 the multi skills, 51-56 rings (PS5), 61-66
    /// emblems (PS6), 71-76 pet (PS7).
    /// </summary>
    public static string getSkillText(int nSkill)
    {
        switch (nSkill)
        {
            case 11: return GLOBAL.PET_SKILL_TEXT_PS1_PET_ATT_ME;
            case 12: return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME;
            case 13: return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_ME;
            case 14: return GLOBAL.PET_SKILL_TEXT_PS1_PET_ATT_WE;
            case 15: return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE;
            case 16: return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_WE;

            case 21: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_ATT;
            case 22: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_SPD;
            case 23: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT;
            case 24: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON;
            case 25: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT_RATE;
            case 26: return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON;

            case 31: return GLOBAL.PET_SKILL_TEXT_PS3_EMBLE;
            case 32: return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD;
            case 33: return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_UP_GOLD;
            case 34: return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD;
            case 35: return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_JEWEL;
            case 36: return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_GOLD;

            case 41: return GLOBAL.PET_SKILL_TEXT_PS_ALL_X2;
            case 42: return GLOBAL.PET_SKILL_TEXT_PS_ALL_X4;

            case 51: return GLOBAL.PET_SKILL_TEXT_PS5_3SHOP_RING;
            case 52: return GLOBAL.PET_SKILL_TEXT_PS5_3JELWE_RING;
            case 53: return GLOBAL.PET_SKILL_TEXT_PS5_3HEROATT_RING;
            case 54: return GLOBAL.PET_SKILL_TEXT_PS5_4EMBLE_RING;
            case 55: return GLOBAL.PET_SKILL_TEXT_PS5_5ALL_RING;
            case 56: return GLOBAL.PET_SKILL_TEXT_PS5_6ALL_RING;

            case 61: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_10;
            case 62: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_20;
            case 63: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_30;
            case 64: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_40;
            case 65: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_50;
            case 66: return GLOBAL.PET_SKILL_TEXT_PS6_EMBLE_60;

            case 71: return GLOBAL.PET_SKILL_TEXT_PS7_SHOP_SELL_GOLD;
            case 72: return GLOBAL.PET_SKILL_TEXT_PS7_PET_CRT_WE;
            case 73: return GLOBAL.PET_SKILL_TEXT_PS7_PET_ATT_WE;
            case 74: return GLOBAL.PET_SKILL_TEXT_PS7_MONSTER_GOLD;
            case 75: return GLOBAL.PET_SKILL_TEXT_PS7_MONSTER_JEWEL;
            case 76: return GLOBAL.PET_SKILL_TEXT_PS7_HERO_ATT;
        }
        return string.Empty;
    }

    /// <summary>
    /// Name of a skill sort, given as 10 (PS1) to 70 (PS7).
    /// </summary>
    public static string getSkillSortText(int nSort)
    {
        switch (nSort)
        {
            case 10: return GLOBAL.PS1_SORT;
            case 20: return GLOBAL.PS2_SORT;
            case 30: return GLOBAL.PS3_SORT;
            case 40: return GLOBAL.PS4_SORT;
            case 50: return GLOBAL.PS5_SORT;
            case 60: return GLOBAL.PS6_SORT;
            case 70: return GLOBAL.PS7_SORT;
        }
        return string.Empty;
    }

    /// <summary>
    /// The NGUI colour tag of a skill sort, the colour its skill names carry in GLOBAL: PS1 green,
    /// PS2 pink, PS3 and the multi sort gold, PS5 red, PS6 cyan, PS7 purple.
    /// </summary>
    public static string getSkillSortTextColorString(int nSort)
    {
        switch (nSort)
        {
            case 10: return "[ADF224FF]";
            case 20: return "[CD5D9FFF]";
            case 30: return "[F3D722FF]";
            case 40: return "[F3D722FF]";
            case 50: return "[F12B25FF]";
            case 60: return "[00FFFFFF]";
            case 70: return "[A700FFFF]";
        }
        return "[FFFFFFFF]";
    }

    public static Color getSkillSortTextColor(int nSort)
    {
        switch (nSort)
        {
            case 10: return getColor(0xAD, 0xF2, 0x24);
            case 20: return getColor(0xCD, 0x5D, 0x9F);
            case 30: return getColor(0xF3, 0xD7, 0x22);
            case 40: return getColor(0xF3, 0xD7, 0x22);
            case 50: return getColor(0xF1, 0x2B, 0x25);
            case 60: return getColor(0x00, 0xFF, 0xFF);
            case 70: return getColor(0xA7, 0x00, 0xFF);
        }
        return getColor(255, 255, 255);
    }

#endregion
}
