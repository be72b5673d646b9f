using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The timed field skills, bought on the skill popup's icon and run by the field's icon, and the
/// pet table as the pet shop shows an offer.
/// </summary>
[Collection("game state")]
public class SkillTests
{
    [Fact]
    public void AnAttackSkillBoughtOnItsIconRaisesDamageUntilItsTimeIsUp()
    {
        Engine.Reset();
        DEF.gATTTime = 0;
        DEF.gATTTimeMax = 0;
        Datamanager.gATTUse = false;

        // The popup's attack icon (index 1): the player buys one second, the popup closes.
        icon_skill buy = new GameObject("icon").AddComponent<icon_skill>();
        buy.Init(1);
        buy.OnClick_Use(1);
        buy.gameObject.SetActive(false);

        field_skill_icon field = new GameObject("icon2").AddComponent<field_skill_icon>();
        field.Init(Datamanager.SKILL.ATT);

        RunField(field, 0.5f);
        Assert.True(Datamanager.gATTUse);
        Assert.True(DamageWithSkills() > 100);

        // The skill's time is the device clock's.
        Thread.Sleep(1100);
        RunField(field, 7f);
        Assert.False(Datamanager.SkillUse(Datamanager.SKILL.ATT));
        Assert.False(Datamanager.gATTUse);
        Assert.True(DamageWithSkills() == 100);
    }

    [Fact]
    public void APetOfferShowsItsKindFromThePetTable()
    {
        Engine.Reset();
        RootInit.gLoadBlock = true;
        DEF.Define();
        RootInit.gLoadBlock = false;
        Datamanager.LoadData();

        // Pet 35: kind 3, grade 5, the kind whose skills raise pet attack.
        DEF.gPetBuyList[0, 0] = 35;
        scroll_item_pet_buy offer = new GameObject("pet_list").AddComponent<scroll_item_pet_buy>();
        offer.Init(0);
        offer.RefeshInfo();

        Assert.Equal("pet_skill_warrior", offer.transform.Find("pet_show/sort_icon").GetComponent<UISprite>().spriteName);
    }

    /// <summary>
    /// page_field draws its skill icons every 0.2 s of game time.
    /// </summary>
    static void RunField(field_skill_icon nIcon, float nSeconds)
    {
        for (float t = 0; t < nSeconds; t += 0.2f)
        {
            Engine.Run(0.2f);
            nIcon.Draw();
        }
    }

    static ScottGarland.BigInteger DamageWithSkills()
    {
        DEF_Balancing.gDamage = 100;
        DEF_Balancing.CheckSkillEffect(true);
        return DEF_Balancing.gDamage;
    }
}
