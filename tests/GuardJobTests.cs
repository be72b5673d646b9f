using System.Linq;
using Host;
using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>
/// The guard page: costumes bought, levelled, worn and awakened from their rows, a wing,
/// the magic boxes, the hero's field attack following the balancing rules; the shield's draw and level-up.
/// </summary>
[Collection("game state")]
public class GuardJobTests
{
    const string Guard = Play.Root + "page_guard/";
    const string Confirm = Guard + "pop_confirm";
    const int RELIC = 6;     // armor 6: x3 attack, in the field only once awakened

    [Fact]
    public void RowsBuyCostumesAndAWingForTheirPriceAndAnAwakenedRelicTriplesTheAttack()
    {
        long box = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR);
        int wing = DEF_COSTUME.WING_RUBY(0);
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gManagerLevel", 1), ("gCOSTUME_SUPER_TICKET", 1),
            ("gCash", 200 + 6000 + box), ("gRuby", 400 + wing));
        Play.Tap(Play.Root + "page_field", "OnClick_GoGuard");
        BigInteger bare = Attack();

        // Armor 0 opens for 100 cash and is worn; a second tap buys its next level for 100.
        Buy(Guard + "Scroll View1/Grid/item(Clone)#1/button", "OnClick_UP");
        Assert.Equal(0, DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR));
        Buy(Guard + "Scroll View1/Grid/item(Clone)#1/button", "OnClick_UP");
        Assert.Equal(2, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
        Assert.Equal(6000 + box, DEF.Cash);

        // The relic armor costs rubies and is worn at once, but works in the dungeon only until
        // awakened for 6000 cash and a super costume ticket.
        string relic = Guard + "Scroll View1/Grid/item(Clone)#" + (RELIC + 1);
        Buy(relic + "/button", "OnClick_UP");
        Assert.Equal(RELIC, DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR));
        Assert.Equal(wing, DEF.Ruby);
        Assert.Equal(bare, Attack());
        Play.Tap(relic, "OnClick_ReadySUPER");
        Play.Tap(Guard + "pop_guard_awaken", "OnClick_Awaken");
        Assert.Equal(1, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR, RELIC));
        Assert.Equal(box, DEF.Cash);
        Assert.Equal(0, DEF.COSTUME_SUPER_TICKET);
        Assert.Equal(bare * 3, Attack());

        // The first wing, for rubies, worn at once: one more dungeon ticket a level.
        int tickets = DEF.DungeonTicketMax;
        Play.Tap(Guard, "OnClick_Tap6");
        Buy(Guard + "Scroll View_wing/Grid/item(Clone)#1", "OnClick_Buy");
        Assert.True(DEF.gCostumeWing[0] >= 0);
        Assert.Equal(0, DEF.Ruby);
        Assert.Equal(tickets + 1, DEF.DungeonTicketMax);

        // The armor box takes the last cash; the helmet box then finds too little.
        Play.Tap(Guard, "OnClick_Tap1");
        Buy(Guard, "OnClick_BuyStoneArmor");
        Assert.Equal(1, DEF.gStoneArmor);
        Assert.Equal(0, DEF.Cash);
        Play.Tap(Guard, "OnClick_Tap2");
        Buy(Guard, "OnClick_BuyStoneHelmet");
        Assert.Equal(-1, DEF.gStoneHelmet);
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.True(Play.Shown("UI Root/Camera/pop"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AnArmorPastTheFifthOwnedAtTheStartShowsLvMaxOnAPageWithNoPopupUp()
    {
        // Armor 12 (armors 5 to 34 are kept from gCostumeCash[0][0]) owned and worn.
        int[][] bought = { Enumerable.Range(5, 30).Select(i => i == 12 ? 1 : 0).ToArray(), new int[30], new int[30] };
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCostumeCash", bought), ("gFocusArmor", 12));
        Play.Tap(Play.Root + "page_field", "OnClick_GoGuard");
        Assert.Equal("LV.MAX", Play.Label(Guard + "Scroll View1/Grid/item(Clone)#13/back/button/text"));
        Assert.False(Play.Shown(Guard + "pop_event_santa"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AllFivePiecesOfASetRaiseEachPiecesBonus()
    {
        // A strong sword, so that the rules' rounding down is lost in the thousandths.
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gRuby", 20000), ("gWeaponPlus", new[] { 60, 0, 0, 0, 0 }));
        Play.Tap(Play.Root + "page_field", "OnClick_GoGuard");
        BigInteger bare = Attack();

        // Piece 25 of the armor, helmet, shirt, pants and socks tabs (the last three rows are
        // scroll_item_armor_else, whose button is OnClick_Buy).
        for (int tab = 1; tab <= 5; tab++)
        {
            Play.Tap(Guard, "OnClick_Tap" + tab);
            Buy(Guard + "Scroll View" + tab + "/Grid/item(Clone)#26/button", tab <= 2 ? "OnClick_UP" : "OnClick_Buy");
            if (tab == 4)
            {
                Assert.False(DEF_COSTUME.CheckFullSet_25());
                Assert.Equal(3240, PerMille(Attack(), bare));     // x1.5 x1.5 x1.2 x1.2
            }
        }
        Assert.True(DEF_COSTUME.CheckFullSet_25());
        Assert.Equal(13500, PerMille(Attack(), bare));            // x2 x2 x1.5 x1.5 x1.5
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The row's price button, OK on the page's confirm popup, and a frame for the row.</summary>
    static void Buy(string path, string method)
    {
        Play.Tap(path, method);
        Play.Tap(Confirm, "OnClick_Buy");
        Play.Wait(0.1f);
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

    [Fact]
    public void AShieldDrawTakesItsPointsForTenShieldsAndAShieldFedToTheLevelUpIsUsedUp()
    {
        const string Shield = Play.Root + "page_hero/pop_shield_upgrade", Draw = Shield + "/pop_shield_gatcha";
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gShieldPoint", 2500));
        Play.Tap(Play.Field, "OnClick_GoHero");
        Play.Tap(Play.Root + "page_hero", "OpenShieldUpgrade");
        Play.Tap(Shield, "OnClick_GatchaNormal");
        Play.Tap(Draw, "OnClick_NormalOpen");
        Play.Tap(Draw, "OnClick_NormalGatcha");
        Play.Wait(3);
        Assert.Equal((500, 10), (DEF.gShieldPoint, DEF.gShieldHaveList.Count(s => s > 0)));
        Play.Tap(Draw, "OnClick_NormalOpen");
        Assert.Contains("alert_less_point", Play.Label("UI Root/Camera/pop/pop/text"));
        Play.Tap("UI Root/Camera/pop", "OnClick_Close");
        Play.Tap(Draw + "/pop_shield_gatcha_result", "OnClick_Close");
        Play.Tap(Draw, "OnClick_Close");

        // The first row of the list (and the rows of its kind that it selects) is fed to the
        // level-up: their exp is kept and the shields are gone.
        GameObject grid = Program.Find(Shield + "/Scroll View/Grid");
        Play.Tap(Shield + "/Scroll View/Grid/" + grid.transform.GetChild(1).name, "OnClick");
        int fed = grid.GetComponentsInChildren<scroll_item_shield>().Count(row => row.IsFocus());
        Play.Tap(Shield, "OnClick_LevelUP");
        Play.Wait(2);
        Assert.True(DEF.gShieldLevel * pop_shield_upgrade.EXP_MAX + DEF.gShieldExp > 0);
        Assert.Equal(10 - fed, DEF.gShieldHaveList.Count(s => s > 0));
        Assert.Empty(Engine.Exceptions);
    }
}
