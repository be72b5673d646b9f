/*
 * Checks label shortening on fixed numbers, and that monster HP and gold rise when five kills move
 * the stage from 10 to 11.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The game's rule tables: label shortening and monster growth by stage.
/// </summary>
[Collection("game state")]
public class RulesTests
{
    [Fact]
    public void BigNumbersAreShortenedForLabels()
    {
        Assert.Equal("999", DEF_String.ShowShort("999"));
        // 12345 becomes 12.34K, so the third decimal is cut off rather than rounded up to 12.35K.
        Assert.Equal("12.34K", DEF_String.ShowShort("12345"));
        Assert.Equal("1.23aa", DEF_String.ShowShort("1234567890123456"));
    }

    [Fact]
    public void MonsterHpAndGoldGrowWithTheStage()
    {
        DEF.gHeroMonsterKillCount = 9 * 5;   // stage 10
        DEF_Balancing_Monster.m_Stage = -1;
        ScottGarland.BigInteger hp10 = DEF_Balancing_Monster.getMonsterHP;
        ScottGarland.BigInteger gold10 = DEF_Balancing_Monster.getMonsterGold;

        // Five kills take the count from 45 to 50, which the next assertion expects to be stage
        // 11.
        for (int i = 0; i < 5; i++) DEF.MonsterKill(false);
        Assert.Equal(11, DEF.STAGE);
        Assert.True(DEF_Balancing_Monster.getMonsterHP > hp10);
        Assert.True(DEF_Balancing_Monster.getMonsterGold > gold10);
    }
}
