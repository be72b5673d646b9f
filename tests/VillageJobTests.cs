using System.Linq;
using System.Threading;
using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>The village's shops and managers, from a returning player's start.</summary>
[Collection("game state")]
public class VillageJobTests
{
    const string Village = Play.Root + "page_village";
    const string Row = Village + "/scroll/Grid/item(Clone)#";

    [Fact]
    public void GoldBuysShopLevelsAndAManagerBoughtWithCashKeepsAShopSelling()
    {
        // Shop 0 is built (as the shop tutorial leaves it). Stage 1001 outlasts the test, so the
        // shops are the only gold.
        long manager = DEF_Balancing_Village.getVillage_ManagerCash(0);
        int[][] village = Enumerable.Range(0, 25).Select(i => new[] { i == 0 ? 1 : 0, 0 }).ToArray();
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gHeroMonsterKillCount", 5000), ("gCoin", "100000"),
            ("gCash", manager), ("gVillage", village));
        Play.Tap(Play.Root + "page_field", "OnClick_GoVillage");

        // Shop 0's second level, then shop 1 opened, each for the gold its button shows.
        BigInteger up = DEF_Balancing_Village.getVillage_UpgradeGold(0, 1), open = DEF_Balancing_Village.getVillage_UpgradeGold(1, 0);
        Assert.Equal(DEF_String.ShowShort(up.ToString()), Play.Label(Row + "1/button/coin"));
        Play.Tap(Row + "1/button", "OnClick_UP");
        Play.Tap(Row + "2/button", "OnClick_UP");
        Assert.Equal(2, DEF.VillageBuildingLevel(0));
        Assert.Equal(1, DEF.VillageBuildingLevel(1));
        Assert.Equal(100000 - up - open, DEF.Coin);

        // Shop 0's manager, for cash: the idle shop starts selling, and after its second of sale it
        // pays and sells again by itself.
        Play.Tap(Village, "OnClick_Manager");
        Play.Wait(0.2f);
        Play.Tap(Village + "/pop_village_manager", "OnClick_Buy_Cash");
        Play.Wait(0.2f);
        Assert.Equal(1, DEF.gVillageManager);
        Assert.Equal(0, DEF.Cash);
        BigInteger coin = DEF.Coin;
        Thread.Sleep(1100);     // sales run on the device clock
        Play.Wait(0.1f);
        Assert.Equal(coin + DEF_Balancing_Village.getVillage_GetGold(0, false), DEF.Coin);
        Assert.NotEqual(0, DEF.GetBuildingTime(0));

        // The next manager costs more cash than is left.
        Play.Tap(Village + "/pop_village_manager", "OnClick_Buy_Cash");
        Play.Wait(0.2f);
        Assert.Equal(1, DEF.gVillageManager);
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.True(Play.Shown("UI Root/Camera/pop"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AManagerBuyClosedBeforeItIsDoneLeavesTheBuyButtonsWorking()
    {
        // Closed at once after the tap, the window drops that buy; opened again, its buy goes through.
        long manager = DEF_Balancing_Village.getVillage_ManagerCash(0);
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", manager));
        Play.Tap(Play.Root + "page_field", "OnClick_GoVillage");
        Play.Tap(Village, "OnClick_Manager");
        Play.Wait(0.2f);
        Play.Tap(Village + "/pop_village_manager", "OnClick_Buy_Cash");
        Play.Tap(Village + "/pop_village_manager", "OnClick_Close");
        Play.Wait(0.2f);
        Assert.Equal(0, DEF.gVillageManager);

        Play.Tap(Village, "OnClick_Manager");
        Play.Wait(0.2f);
        Play.Tap(Village + "/pop_village_manager", "OnClick_Buy_Cash");
        Play.Wait(0.2f);
        Assert.Equal(1, DEF.gVillageManager);
        Assert.Equal(0, DEF.Cash);
        Assert.Empty(Engine.Exceptions);
    }
}
