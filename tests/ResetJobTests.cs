using UnityEngine;
using Xunit;

/// <summary>A rebirth from the upgrade page, paid for and rewarded.</summary>
[Collection("game state")]
public class ResetJobTests
{
    [Fact]
    public void ARebirthForSoulDoublesItsDimensionStonesAndStartsAgainAtStageOne()
    {
        // Stage 2021: 10 + 20 dimension stones. The cash rebirth costs 500, the soul one 500 soul.
        Play.Returning(("gHeroMonsterKillCount", 2020 * 5), ("gCash", 400), ("gSoul", 500), ("gEmble", "0"), ("gInfoShow", 3),
                       ("gEventIndex", 7), ("gTutorial", 9008));
        const string Reset = "UI Root/Camera/pop_reset";
        Play.Tap(Play.Field.TrimEnd('/'), "OnClick_GoUpgrade");
        Play.Tap(Play.Root + "page_upgrade", "OnClick_OpenReset");
        Play.Wait(0.2f);
        Assert.Equal("30", Play.Label(Reset + "/pop/pop/dimention_text/count"));

        Play.Tap(Reset, "OnClick_Cash");
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(400, DEF.Cash);

        Play.Tap(Reset, "OnClick_Soul_Dimention");
        Play.Wait(0.2f);
        Play.Tap(Reset, "OnClick_Confirm_Ok");
        Assert.Equal(0, DEF.Soul);
        Assert.Equal(60, DEF.Dimention);
        Assert.Equal(1, DEF.gResetCount);
        Assert.Equal(1, DEF.STAGE);
        // The reward shows the emblems given, the player having had none.
        Assert.True(DEF.Emble > 0);
        Assert.Equal(DEF_String.ShowShort(DEF.Emble.ToString()), Play.Label(Reset + "/pop_reset_fade_out/pop/pop/emble"));
        Assert.Empty(Engine.Exceptions);
    }
}
