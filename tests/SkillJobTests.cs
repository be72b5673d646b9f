using System;
using ScottGarland;
using UnityEngine;
using Xunit;

/// <summary>
/// Skills from the field: a timed skill bought on the skill popup, and the monster-gold blessing.
/// </summary>
[Collection("game state")]
public class SkillJobTests
{
    const string Skills = Play.Root + "pop_skill";

    [Fact]
    public void AnAttackSkillBoughtForCashRaisesDamageUntilItsTimeIsUpAndTooLittleCashIsRefused()
    {
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gCash", 700));
        BigInteger plain = DEF_Balancing.Damage;
        Play.Tap(Skills, "Open");
        Play.Tap(Skills + "/pop/icon(Clone)#2", "OnClick_Select");
        Play.Tap(Skills, "OnClick_Use_60");
        Play.Tap(Skills + "/pop/pop_skill_confirm", "OnClick_OK");
        Play.Wait(1);

        Assert.Equal(200, DEF.Cash);
        Assert.True(Datamanager.gATTUse);
        Assert.True(DEF_Balancing.Damage > plain);

        // A second skill costs 500 too: the alert says the cash is short and nothing is taken.
        Play.Tap(Skills + "/pop/icon(Clone)#1", "OnClick_Select");
        Play.Tap(Skills, "OnClick_Use_60");
        Play.Tap(Skills + "/pop/pop_skill_confirm", "OnClick_OK");
        Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
        Assert.Equal(200, DEF.Cash);
        Assert.False(Datamanager.gSPDUse);

        // Six hours later on the device clock the field's icon ends the skill (it looks every 6 s).
        DEF.gATTTime -= 21600 * TimeSpan.TicksPerSecond;
        Play.Wait(7);
        Assert.False(Datamanager.gATTUse);
        Assert.Equal(plain, DEF_Balancing.Damage);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheMonsterGoldBlessingPaysTenfoldForAKillFromItsStartToItsEndAndTheQuestOneDoesNot()
    {
        const long Year2100 = 4102444800000;
        Play.Returning(("gTutorial", 9008), ("gEventIndex", 7), ("gSkillPassiveTime", new[] { Year2100, 0, 0, 0 }));
        BigInteger plain = NextKillGold();

        // The blessing starts mid-stage, as a package starts it, for six seconds.
        Datamanager.PlusSkillPassvieTime((int)Datamanager.PASSIVE.MONGOLD, 6);
        Assert.Equal(plain * 10, NextKillGold());
        while (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.MONGOLD) > 0) Play.Wait(0.2f);
        Assert.Equal(plain, NextKillGold());
        Assert.Equal(3, DEF.STAGE);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The gold that the hero's next kill pays.</summary>
    static BigInteger NextKillGold()
    {
        BigInteger before = DEF.Coin;
        for (int i = 0; i < 300 && DEF.Coin == before; i++) Play.Wait(0.1f);
        return DEF.Coin - before;
    }
}
