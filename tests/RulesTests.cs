using UnityEngine;
using Xunit;

/// <summary>
/// The game's rule tables: label shortening, monster growth by stage and the father-emblem bag.
/// </summary>
[Collection("game state")]
public class RulesTests
{
    [Fact]
    public void BigNumbersAreShortenedForLabels()
    {
        Assert.Equal("999", DEF_String.ShowShort("999"));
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

        for (int i = 0; i < 5; i++) DEF.MonsterKill(false);
        Assert.Equal(11, DEF.STAGE);
        Assert.True(DEF_Balancing_Monster.getMonsterHP > hp10);
        Assert.True(DEF_Balancing_Monster.getMonsterGold > gold10);
    }

    [Fact]
    public void FatherEmblemsAreAddedSetAndDeleted()
    {
        for (int i = 0; i < DEF.gFatherItem.Length; i++) DEF.gFatherItem[i] = -1;
        for (int i = 0; i < DEF.gFatherItemSetting.Length; i++) DEF.gFatherItemSetting[i] = -1;

        int first = DEF_Balancing_Emble_Father.AddNewItem(5, 1);
        int glove = DEF_Balancing_Emble_Father.AddNewItem((int)DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.ATT, 3);
        Assert.Equal(2, DEF_Balancing_Emble_Father.ItemHaveCount());
        Assert.Equal(3, DEF_Balancing_Emble_Father.ItemInfoStar(glove));

        DEF_Balancing_Emble_Father.ItemSetting(0, glove);
        Assert.Equal(0, DEF_Balancing_Emble_Father.IsSetting(glove));
        Assert.Equal(glove, DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.ATT));
        Assert.Equal(-1, DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.CRT));

        DEF_Balancing_Emble_Father.DeleteItem(first);
        Assert.Equal(1, DEF_Balancing_Emble_Father.ItemHaveCount());
        Assert.Equal(first, DEF_Balancing_Emble_Father.AddNewItem(0, 1));
    }
}
