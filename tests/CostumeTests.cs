using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>
/// The guard (costume) page of the main scene, driven through its rows and popups as their
/// buttons do: a costume bought with the currency its price names, worn and taken off, levelled,
/// awakened, the magic box and a full set, with the hero's field attack following the balancing
/// rules, and all of it loaded back.
/// </summary>
[Collection("game state")]
public class CostumeTests
{
    const int RELIC = 6;     // armor 6: x3 attack, in the field only once awakened
    const int SUN = 25;      // set 25: field attack, more with all five pieces

    [Fact]
    public void GuardPageBuysWearsLevelsAndAwakensACostumeAndTheFieldAttackFollows()
    {
        page_guard guard = OpenGuard();
        guard.OnClick_Tap1();
        scroll_item_armor[] rows = Rows(guard);
        pop_confirm confirm = guard.transform.Find("pop_confirm").GetComponent<pop_confirm>();
        BigInteger bare = Attack();
        Assert.True(bare > 0);

        // Armor 0 opens for 100 cash, then each level costs 100 cash and raises its chance.
        Buy(rows[0], confirm);
        Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
        Assert.Equal(0, DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR));
        float chance = DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR, 0);
        Buy(rows[0], confirm);
        Assert.Equal(2, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
        Assert.True(DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR, 0) > chance);
        Assert.Equal(20000 - 200, DEF.Cash);

        // The relic armor is priced in rubies; bought, it is worn at once. Unawakened it works in
        // the dungeon only, so the field attack stays.
        Buy(rows[RELIC], confirm);
        Assert.Equal(20000 - 400, DEF.Ruby);
        Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, RELIC));
        Assert.Equal(RELIC, DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR));
        Assert.Equal(1000, PerMille(Attack(), bare));

        // Awakened from its row, for cash and a super costume ticket: x3 in the field too.
        rows[RELIC].OnClick_ReadySUPER();
        guard.transform.Find("pop_guard_awaken").GetComponent<pop_guard_awaken>().OnClick_Awaken();
        Assert.Equal(1, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR, RELIC));
        Assert.Equal(20000 - 200 - DEF_COSTUME.GET_SUPER_UP_CASH(RELIC), DEF.Cash);
        Assert.Equal(0, DEF.COSTUME_SUPER_TICKET);
        Assert.Equal(3000, PerMille(Attack(), bare));

        // Tapping the worn row takes it off, and the bonus with it. The armor box, bought for
        // cash, gives every owned armor its ability without wearing it.
        rows[RELIC].OnClick_OpenInfo();
        Assert.Equal(-1, DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR));
        Assert.Equal(1000, PerMille(Attack(), bare));
        guard.OnClick_BuyStoneArmor();
        confirm.OnClick_Buy();
        Engine.Frame();
        Assert.Equal(1, DEF.gStoneArmor);
        Assert.Equal(20000 - 200 - DEF_COSTUME.GET_SUPER_UP_CASH(RELIC) - DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR), DEF.Cash);
        Assert.Equal(3000, PerMille(Attack(), bare));

        // What the page saved comes back on load.
        NoCostumes();
        DEF.LOAD_DATA();
        Assert.Equal(2, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
        Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, RELIC));
        Assert.Equal(1, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR, RELIC));
        Assert.Equal(1, DEF.gStoneArmor);
        Assert.Equal(3000, PerMille(Attack(), bare));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AllFivePiecesOfASetRaiseEachPiecesBonus()
    {
        page_guard guard = OpenGuard();
        pop_confirm confirm = guard.transform.Find("pop_confirm").GetComponent<pop_confirm>();
        BigInteger bare = Attack();

        // Bought as the event popup buys a piece: the page's tab, then the row's price button.
        DEF_COSTUME.SORT[] pieces = { DEF_COSTUME.SORT.ARMOR, DEF_COSTUME.SORT.HELMET, DEF_COSTUME.SORT.SHIRT, DEF_COSTUME.SORT.PANTS };
        foreach (DEF_COSTUME.SORT sort in pieces)
        {
            guard.BuyFromEvent(sort, SUN);
            confirm.OnClick_Buy();
            Engine.Frame();
            Assert.Equal(SUN, DEF_COSTUME.getFocus(sort));
        }
        Assert.False(DEF_COSTUME.CheckFullSet_25());
        Assert.Equal(3240, PerMille(Attack(), bare));     // x1.5 x1.5 x1.2 x1.2

        guard.BuyFromEvent(DEF_COSTUME.SORT.SOCK, SUN);
        confirm.OnClick_Buy();
        Engine.Frame();
        Assert.True(DEF_COSTUME.CheckFullSet_25());
        Assert.Equal(13500, PerMille(Attack(), bare));    // x2 x2 x1.5 x1.5 x1.5
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>A new player's costumes and purses, and the main scene with its guard page open.</summary>
    static page_guard OpenGuard()
    {
        Engine.Reset();
        RootInit.gLoadBlock = true;
        RootInit.gSaveBlock = true;
        DEF.Define();
        GLOBAL.Init();
        Datamanager.LoadData();
        RootInit.gLoadBlock = false;
        RootInit.gSaveBlock = false;
        NoCostumes();
        DEF.gCash = 20000;
        DEF.gRuby = 20000;
        DEF.COSTUME_SUPER_TICKET = 1;
        page_field.gMode = page_field.MODE.Field;
        // A strong sword, so that the rules' rounding down is lost in the thousandths.
        DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 60);

        Host.Scenes.Build("main");
        Engine.Run(0.2f);
        page_guard guard = GameObject.Find("UI Root/screen_game/page_guard").GetComponent<page_guard>();
        guard.Open();
        return guard;
    }

    static void NoCostumes()
    {
        DEF.gCostumeAuto = new int[3, 10];
        DEF.gCostumeCash = new int[3, 30];
        DEF.gCostumeArmorSUPER = new int[50];
        DEF.gTakeON_ArmorSUPER = new int[50];
        for (int i = 0; i < 50; i++)
        {
            DEF.gCostumeShirt[i] = -1;
            DEF.gCostumePants[i] = -1;
            DEF.gCostumeSock[i] = -1;
        }
        DEF.gFocusArmor = DEF.gFocusHelmet = DEF.gFocusShirt = DEF.gFocusPants = DEF.gFocusSock = -1;
        DEF.gStoneArmor = DEF.gStoneHelmet = DEF.gStoneShirt = DEF.gStonePants = DEF.gStoneSock = -1;
    }

    /// <summary>The page's 35 armor rows, in order (the hidden template left out).</summary>
    static scroll_item_armor[] Rows(page_guard nGuard)
    {
        var rows = new System.Collections.Generic.List<scroll_item_armor>();
        foreach (scroll_item_armor row in nGuard.transform.Find("Scroll View1/Grid").GetComponentsInChildren<scroll_item_armor>(true))
        {
            if (row.gameObject.activeSelf)
                rows.Add(row);
        }
        Assert.Equal(35, rows.Count);
        return rows.ToArray();
    }

    /// <summary>The row's price button, OK on the confirm popup, and the frame the row acts in.</summary>
    static void Buy(scroll_item_armor nRow, pop_confirm nConfirm)
    {
        nRow.OnClick_UP();
        nConfirm.OnClick_Buy();
        Engine.Frame();
    }

    /// <summary>
    /// The attack as a multiple of the bare one, in thousandths (the rules round each step down,
    /// and other sources after them may round again).
    /// </summary>
    static int PerMille(BigInteger nAttack, BigInteger nBare)
    {
        return (int)System.Math.Round(double.Parse((nAttack * 10000 / nBare).ToString()) / 10);
    }

    /// <summary>The damage page_field deals with each hero blow, after a refresh of the rules.</summary>
    static BigInteger Attack()
    {
        DEF_Balancing.AllDataRefresh();
        return DEF_Balancing.Damage;
    }
}
