using System;
using UnityEngine;
using Xunit;

/// <summary>The dimension draw on the upgrade page's third tab.</summary>
[Collection("game state")]
public class DimensionJobTests
{
    const string Dimension = Play.Root + "page_upgrade/pop_dimention";

    [Fact]
    public void EachDrawOfTheDayCostsAHundredStonesMoreAndTheListShowsEachRelic()
    {
        var owned = new int[100];
        owned[0] = owned[17] = 1;
        Play.Returning(("gDimentionStone", 300), ("gDimention", owned), ("gDimentionCount", 0), ("gDimentionTime", 0),
                       ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade", "OnClick_Tap3");
        Assert.Equal("100", Play.Label(Dimension + "/button/dimention"));

        Play.Tap(Dimension + "/button", "OpenResult");
        Assert.Equal(200, DEF.Dimention);
        Play.Wait(8);   // a relic owned already fills its gauge first
        Play.Tap(Dimension + "/pop_result", "CloseResult");
        Assert.False(Play.Shown(Dimension + "/pop_result"));
        Assert.Equal("200", Play.Label(Dimension + "/button/dimention"));

        Play.Tap(Dimension + "/button", "OpenResult");
        Assert.Equal(0, DEF.Dimention);
        Play.Wait(8);
        Play.Tap(Dimension + "/pop_result", "CloseResult");
        Play.Tap(Dimension + "/button", "OpenResult");
        Assert.Equal("alert/alert_less_dimention", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(2, DEF.gDimentionCount);

        // The list runs backwards: relic r is row 30 - r; a row shows its relic on the popup.
        foreach (int relic in new[] { 0, 17 })
        {
            Play.Tap(Dimension + "/Scroll View/Grid/item(Clone)#" + (30 - relic), "OnClick");
            Assert.Contains(GLOBAL.DIMENTION_NAME[relic], Play.Label(Dimension + "/text/title"));
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ADrawThatCannotReachTheServerClockKeepsTheStones()
    {
        // The first draw of the day needs the server's day base; with the server out of reach there is no draw.
        Play.Returning(("gDimentionStone", 300), ("gDimention", new int[100]), ("gDimentionCount", 0), ("gDimentionTime", 0),
                       ("gEventIndex", 7), ("gTutorial", 9008));
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade", "OnClick_Tap3");
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + Play.FreePort());
        try { Play.Tap(Dimension + "/button", "OpenResult"); }
        finally { Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server); }
        Play.Wait(1);
        Assert.Equal(300, DEF.Dimention);
        Assert.Equal(0, DEF.gDimentionCount);
        Assert.All(DEF.gDimention, count => Assert.Equal(0, count));
        Assert.Equal("100", Play.Label(Dimension + "/button/dimention"));
        Assert.Empty(Engine.Exceptions);
    }
}
