using UnityEngine;
using Xunit;

/// <summary>
/// The list items of the hero's pages, as their page makes them. (The field itself, monsters
/// dying and dropping gold, runs only inside the whole main scene; the host's scene test covers
/// it.)
/// </summary>
[Collection("game state")]
public class FieldTests
{
    [Fact]
    public void AnUpgradeRowsButtonBuysItsLevelsForTheShownHonor()
    {
        Engine.Reset();
        RootInit.gSaveBlock = true;
        Datamanager.LoadData();
        DEF_Balancing_Village.Init();
        RootInit.gLoadBlock = true;
        DEF.Define();
        RootInit.gLoadBlock = false;
        GLOBAL.Init();

        // Row 5 is bought with honor, ten levels a tap at the page's "+ LV.10" step.
        DEF.gEmbleUPStep = 10;
        DEF.gHeroUpgrade[5] = 0;
        DEF.gEmble = 5000;

        in_page_upgrade page = new GameObject("in_page_upgrade").AddComponent<in_page_upgrade>();
        page.Init();
        scroll_item_upgrade row = null;
        foreach (scroll_item_upgrade item in page.GetComponentsInChildren<scroll_item_upgrade>(false))
            if (item.Index == 5) row = item;

        string left = (5000 - DEF_Balancing_Emble.getHeroUpgradeHonor(5, 0) * 10).ToString();
        row.gameObject.SendMessage("OnClick_LevelUP");

        Assert.Equal(10, DEF.getHeroUpgrade(5));
        Assert.Equal(left, DEF.Emble.ToString());

        // The next ten levels cost more than the honor left: nothing is bought or taken.
        row.gameObject.SendMessage("OnClick_LevelUP");
        Assert.Equal(10, DEF.getHeroUpgrade(5));
        Assert.Equal(left, DEF.Emble.ToString());
        RootInit.gSaveBlock = false;
    }
}
