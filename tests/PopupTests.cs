using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// Popups with rules of their own, driven the way their screens drive them: a PvP fight, a pet
/// bought from the shop and a gift taken from the gift box.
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

    [Fact]
    public void APetBoughtInTheShopIsPaidForAndJoinsTheField()
    {
        NewGame();
        DEF.gPetMaxCount = 2;
        DEF.gCash = 1000;
        DEF.gPetBuyList[0, 0] = 23;     // kind 2, grade 3
        DEF.gPetBuyList[0, 1] = scroll_item_pet_buy.CURRENCY_CASH;
        DEF.gPetBuyList[0, 2] = 600;
        DEF.gPetBuyList[1, 0] = 0;

        page_pet page = GameObject.Find("UI Root/screen_game/page_pet").AddComponent<page_pet>();
        page.Init();
        page.OnClick_Tap3();
        scroll_item_pet_buy offer = null;
        foreach (scroll_item_pet_buy item in page.transform.Find("pop_pet_buy/Grid").GetComponentsInChildren<scroll_item_pet_buy>(false))
            if (!item.transform.Find("sold").gameObject.activeSelf) offer = item;
        offer.OnClick_Buy();
        page.transform.Find("pop_confirm").GetComponent<pop_confirm>().OnClick_Buy();
        Engine.Frame();

        Assert.Equal(400, DEF.Cash);
        Assert.Equal(0, DEF.gPetBuyList[0, 0]);
        Assert.Equal(1, DEF.PetFieldCount);
        Assert.Contains(DEF.gPetList, p => p.Index == 23 && p.State == 0);
    }

    [Fact]
    public void AGiftTakenIsGivenOnceTheServerAgreesAndLeavesTheList()
    {
        NewGame();
        DEF.gRankingID = "tester";
        DEF.gGiftList = "x@7#cash#100#Welcome@8#key#3#";
        pop_gift.gGiftCount = 2;

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var server = new HttpListener();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        string request = null;
        Task serving = Task.Run(() =>
        {
            HttpListenerContext context = server.GetContext();
            request = new StreamReader(context.Request.InputStream).ReadToEnd();
            byte[] ok = System.Text.Encoding.UTF8.GetBytes("OK");
            context.Response.OutputStream.Write(ok, 0, ok.Length);
            context.Response.Close();
        });
        string before = Environment.GetEnvironmentVariable("GAME_SERVER");
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
        try
        {
            var box = new GameObject("pop_gift_box").AddComponent<pop_gift_box>();
            box.Init();
            box.Open();
            scroll_item_gift welcome = null;
            foreach (scroll_item_gift item in box.GetComponentsInChildren<scroll_item_gift>(false))
                if (item.transform.Find("text").GetComponent<UILabel>().text == "Welcome") welcome = item;
            welcome.OnClick_Get();
            for (int i = 0; i < 500 && DEF.Cash == 0; i++) { Engine.Frame(); System.Threading.Thread.Sleep(10); }
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", before);
            server.Stop();
        }

        Assert.Contains("gift=7", request);
        Assert.Equal(100, DEF.Cash);
        Assert.Equal("x@8#key#3#", DEF.gGiftList);
        Assert.Equal(1, pop_gift.gGiftCount);
    }
}
