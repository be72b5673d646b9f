using UnityEngine;
using Xunit;

/// <summary>
/// Popups with rules of their own, driven the way their screens drive them: a PvP fight.
/// </summary>
[Collection("game state")]
public class PopupTests
{
    static void NewGame()
    {
        Engine.Reset();
        RootInit.gLoadBlock = true;
        RootInit.gSaveBlock = true;
        DEF.Define();
        GLOBAL.Init();
        Datamanager.LoadData();
        DEF_Balancing_SoulMode.Init();
        for (int i = 0; i <= (int)DEF.SoulWeapon.ACCESSORY; i++)
        {
            DEF.SoulWeaponList((DEF.SoulWeapon)i).Clear();
            DEF.SetFocusSoulWeapon((DEF.SoulWeapon)i);
        }
        DEF.gCash = 0;
    }

    [Fact]
    public void PvpWinAddsToTheStreakAndALossKeepsItThenResets()
    {
        NewGame();
        DEF.gPVPWin = 2;
        var dungeon = new GameObject("dungeon_pvp").AddComponent<dungeon_pvp>();
        dungeon.Init(new GameObject("pop_select_dungeon").AddComponent<pop_select_dungeon>(), null);

        pop_select_dungeon_pvp.gnowEnermyATT = 0;
        pop_select_dungeon_pvp.gnowEnermyCRT = 0;
        pop_select_dungeon_pvp.gnowEnermyCRTRate = 0;
        pop_select_dungeon_pvp.gnowEnermyDEF = 0;
        pop_select_dungeon_pvp.gnowEnermyHP = 10;
        dungeon.Open();
        Engine.Run(1.2f);   // one blow each way
        Assert.Equal(3, DEF.gPVPWin);

        pop_select_dungeon_pvp.gnowEnermyATT = 1000000;
        pop_select_dungeon_pvp.gnowEnermyHP = 1000000000;
        dungeon.Open();
        Engine.Run(1.2f);
        Assert.Equal(0, DEF.gPVPWin);
        Assert.Equal(3, pop_pvp_reward.gLastWin);
    }
}
