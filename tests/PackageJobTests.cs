/*
 * Plays the event shop's daily reward and the sale buttons of three packages. It checks that the
 * reward pays once a day, and that a purchase only names its product in MyIAP.gBuyCode and gives
 * nothing while the store answers unpaid.
 */
using UnityEngine;
using Xunit;

/// <summary>The event shop's free daily reward, and the packages sold for money, unpaid here.</summary>
[Collection("game state")]
public class PackageJobTests
{
    const string Event = Play.Root + "pop_event";
    const string Alert = "UI Root/Camera/pop/pop/text";

    [Fact]
    public void TheDailyRewardPaysOnceADayAndNoPackageIsGivenUnpaid()
    {
        Play.Returning(("gCash", 0), ("gSoul", 0), ("gRewardDaily", 20180914), ("gRewardDailyIndex", 0), ("gRewardDailyEvent", 12),
                       ("gEventIndex", 7), ("gTutorial", 9008));
        const string Daily = Event + "/pop_event_shop/tap_starter_package/Scroll View/Grid/item_mission_daily_reward";
        Play.Tap(Event, "Open_EventShop");
        // Day 1 pays 2000 cash, doubled by the x2 event.
        Play.Tap(Daily, "OnClick_DayReward");
        // A second tap on the same day pays nothing: the 4000 is the one 2000 reward, doubled.
        Play.Tap(Daily, "OnClick_DayReward");
        Assert.Equal(4000, DEF.Cash);

        Play.Tap(Daily, "OnClick_OpenPurchaseBooster");
        Play.Tap(Event + "/pop_event_shop/pop_daily_vip_package", "OnClick_Purchase");
        Assert.Equal("booster_daily_super", MyIAP.gBuyCode);
        Play.Tap(Event, "OpenEventRing");
        Play.Tap(Event + "/pop_newuser_ring", "OnClick_Buy");
        Assert.Equal("event_ring", MyIAP.gBuyCode);
        Play.Tap(Event, "OpenEventPet");
        const string Pet = Event + "/pop_newuser_pet";
        Play.Tap(Pet, "OnClick_BUY_Package");
        // Tapping buy before any pet is chosen shows the select-pet title in the alert.
        Assert.Equal(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_PET), Play.Label(Alert));
        for (int i = 0; i < 5; i++) Play.Tap(Pet, "OnClick_Select");
        Play.Tap(Pet, "OnClick_BUY_Package");
        Assert.Equal("blessing_pet_package_big", MyIAP.gBuyCode);
        // The store answers each unpaid: nothing is given.
        Play.Wait(1);
        // None of the three packages has taken effect, and cash and soul are where the daily
        // reward left them.
        Assert.Equal(0, DEF.gRewardDailyVIP);
        Assert.Equal(0, DEF.gPackageRing);
        Assert.Equal(-1, DEF.gAccesory[0]);
        Assert.DoesNotContain(DEF.gPetList, pet => pet.Index == 15);
        Assert.Equal(4000, DEF.Cash);
        Assert.Equal(0, DEF.Soul);
        Assert.Empty(Engine.Exceptions);
    }
}
