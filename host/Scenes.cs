using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scenes are not written; each one is built here from the root objects that carried
    /// the scripts nothing in src/ creates or looks up. Everything else is found by the code itself.
    /// </summary>
    public static class Scenes
    {
        public const string First = "start";

        public static void Build(string name)
        {
            if (name == First)
            {
                // Objects that the scene held switched off until the code shows them.
                Inactive("UI Root/Camera/Story/story/loading");
                Inactive("UI Root/Camera/Story/story/story_first");
                // Answers the device's SetDeviceInfo callback (MyLicense.Awake asks for it).
                new GameObject("MyLicense").AddComponent<MyLicense>();
                // The splash: its Awake finds UI Root/Camera/Story, its Update hands on to Story.
                GameObject.Find("UI Root/Camera/screen_grade").AddComponent<screen_grade>();
            }
            else if (name == "main")
            {
                // Popups the scene held switched off, with the scripts that inspector links point at.
                Inactive("UI Root/screen_game/pop_ranking").AddComponent<pop_ranking>();
                Inactive("UI Root/screen_game/pop_relics").AddComponent<pop_relics>();
                // The ranking's shop, bonus and level popups and the shop's and relics' confirms
                // (a stale confirm bought a relic level for no soul).
                foreach (string pop in new[] { "pop_ranking/pop_ranking_shop", "pop_ranking/pop_ranking_shop/pop_confirm", "pop_ranking/pop_ranking_shop/pop_confirm/pop_less",
                                               "pop_ranking/pop_ranking_bonus", "pop_ranking/pop_info_level", "pop_relics/pop_confirm" })
                    Inactive("UI Root/screen_game/" + pop);
                Inactive("UI Root/screen_game/page_field/pop_select_dungeon");
                Inactive("UI Root/Camera/Tutorial");
                Inactive("UI Root/screen_game/page_field/tutorial_manager");
                foreach (string page in new[] { "ending/ending_page_1", "ending/ending_page_2", "ending/ending_page_3",
                                                "ending_father/ending_page_1", "ending_father/ending_page_2" })
                    Inactive("UI Root/Camera/Tutorial/" + page);
                const string Dungeons = "UI Root/screen_game/page_field/pop_select_dungeon/";
                foreach (string dungeon in new[] { "dungeon_1", "dungeon_2", "dungeon_3", "dungeon_4", "dungeon_pvp" })
                {
                    Inactive(Dungeons + dungeon);
                    foreach (string pop in new[] { "pop_stop", "pop_clear", "pop_fail", "pop_continue" })
                        Inactive(Dungeons + dungeon + "/" + pop);
                }
                foreach (string pop in new[] { "pop_dungeon/effect_ticket", "pop_dungeon/effect_ticket_back", "pop_dungeon/pop_reward",
                                               "pop_dungeon/pop_auto_use", "pop_dungeon/netword_wait", "pop_confirm", "pop_soulbox_result", "pop_select_dungeon_pvp/pop/pop_pvp_load",
                                               "dungeon_4/pop_dungeon4_result", "pop_dungeon/pop_auto_upgrade", "pop_soul_field" })
                    Inactive(Dungeons + pop);
                Inactive("UI Root/screen_game/page_field/pop_setting");
                // The settings popup's wait panel and cloud popup (its back key waits while that is open).
                foreach (string pop in new[] { "pop_wait", "pop_cloud" })
                    Inactive("UI Root/screen_game/page_field/pop_setting/pop/" + pop);
                Inactive("UI Root/screen_game/page_hero/pop_weapon_upgrade");
                // The hero page's not-yet (and the necklace's, which took the back key), auto-equip and
                // event-sword popups (while the swords' buy confirm is shown, their close only shuts it),
                // the shield's draw (with its confirms and result), grade-up and list popups, and the
                // soul stones' upgrade popup.
                foreach (string pop in new[] { "pop_yet", "pop_neckless_yet", "pop_auto", "pop_event_sword", "pop_event_sword/pop_confirm", "pop_shield_upgrade/pop_shield_gatcha",
                                               "pop_shield_upgrade/pop_shield_gatcha/pop_confirm_normal", "pop_shield_upgrade/pop_shield_gatcha/pop_confirm_bless",
                                               "pop_shield_upgrade/pop_shield_gatcha/pop_shield_gatcha_result", "pop_shield_upgrade/pop_shield_gradeup",
                                               "pop_shield_upgrade/pop_shield_list", "pop_soul_stone/pop_stone_upgrade" })
                    Inactive("UI Root/screen_game/page_hero/" + pop);
                // The bank and the gold box (the field opens the box only while neither is shown).
                Inactive("UI Root/screen_game/pop_bank");
                Inactive("UI Root/screen_game/pop_bank/pop_confirm");
                Inactive("UI Root/screen_game/page_field/pop_gold_box");
                // The chest popup and its result (pop_treasure's key clock waits for its Awake, as it
                // would for a popup first shown when opened).
                Inactive("UI Root/screen_game/page_field/pop_treasure/pop_treasure_result");
                Inactive("UI Root/screen_game/page_field/pop_treasure");
                // The field's rate and share popups (their gift pages paid 5000 cash and 2000 honor
                // points from the start), its new-armor and bank level-up notices, the gift box and missions.
                foreach (string pop in new[] { "pop_rate", "pop_share", "pop_open_armor", "pop_levelup_bank", "pop_gift", "pop_mission" })
                    Inactive("UI Root/screen_game/page_field/" + pop);
                // The event popups' hub, the two of its popups whose shown state the hub reads
                // (pop_event.cs:108, 211), its other popups (three with its buy confirm, sweet, ring,
                // pet) and its package popups' result panels.
                foreach (string pop in new[] { "", "/pop_event_costume", "/pop_event_alphabet", "/pop_event_three", "/pop_event_three/pop_event_three_buy", "/pop_event_sweet",
                                               "/pop_newuser_ring", "/pop_newuser_ring_lv2", "/pop_newuser_pet", "/pop_newuser_pet_superstone",
                                               "/pop_event_alphabet_big/result", "/pop_event_alphabet_small/result" })
                    Inactive("UI Root/screen_game/pop_event" + pop);
                // Sub-popups whose being open the code tests: the jewel auto-merge waits while
                // pop_jewel_auto is open, the soul list's arrows while a plus/level/grade popup is,
                // the soul field's close shuts its shop popups first, the dungeon list's back and
                // close shut (and send) the soul weapon screen; and the jewel sale's confirm.
                foreach (string pop in new[] { "pop_jewel_auto", "pop_jewel_bag", "pop_jewel_all", "pop_jewel_sell" })
                    Inactive("UI Root/screen_game/pop_jewel/" + pop);
                Inactive(Dungeons + "pop_hero_soulweapon");
                foreach (string pop in new[] { "pop_soul_plus", "pop_soul_levelup", "pop_soul_gradeup" })
                    Inactive(Dungeons + "pop_hero_soulweapon/pop_soul_list/" + pop);
                foreach (string pop in new[] { "pop_soul_field_potion_buy", "pop_soul_field_bag_upgrade", "pop_soul_field_gold_buy" })
                    Inactive(Dungeons + "pop_soul_field/" + pop);
                // Result and change popups that act on what their Open set (the draw result's close
                // waits for its reveal, the option change reads its piece, the ring split its ring).
                foreach (string pop in new[] { "pop_soul_shop/pop_soul_gatcha_weapon", "pop_soul_shop/pop_soul_gatcha_ring", "pop_soul_shop/pop_gatcha_stone",
                                               "pop_soul_shop/pop_shop_confirm", "pop_soul_list/pop_chnage_soul_sort", "pop_soul_list/pop_chnage_soul_option" })
                    Inactive(Dungeons + "pop_hero_soulweapon/" + pop);
                foreach (string pop in new[] { "pop_soul_ring_assemble_confirm", "pop_soul_ring_disassemble" })
                    Inactive(Dungeons + "pop_soul_field/pop_soul_ring/" + pop);
                // The alert popup, and the shop's reward, VIP and bonus popups and loading panels (the
                // panel's close refuses while a cash popup is up).
                Inactive("UI Root/Camera/pop");
                foreach (string pop in new[] { "loading", "loading_offerwall", "pop_confirm", "pop_shop_coin", "pop_shop_key", "pop_shop_jewel",
                                               "pop_shop_cash", "pop_shop_cash_soul", "pop_shop_ruby_soul", "pop_shop_cash_soul_ruby",
                                               "pop_shop_free_vip", "pop_shop_vip_video", "pop_shop_vip_upgrade", "pop_shop_bonus" })
                    Inactive("UI Root/screen_game/page_shop/" + pop);
                // The pet list, and the pet shop's paid-refresh confirm and five-star warning.
                foreach (string pop in new[] { "pop_pet_list", "pop_pet_buy/pop_cash_reset", "pop_pet_buy/pop_5star" })
                    Inactive("UI Root/screen_game/page_pet/" + pop);
                // The armor rows' info button, which Load shows on the first five armors only (an
                // owned later armor priced its upgrade as if it had one), and the button's text, which
                // an owned armor's row shows once (LV.MAX) in place of its price.
                foreach (string hidden in new[] { "button_info", "button/text" })
                    Inactive("UI Root/screen_game/page_guard/Scroll View1/Grid/item/back/" + hidden);
                // The guard page's and the village's popups and tips, and the manager's unlock popup
                // (each shown with its costs or its OK button only once the code opens it).
                foreach (string pop in new[] { "page_guard/pop_confirm", "page_guard/pop_confirm_manager_weapon", "page_guard/pop_event_santa",
                                               "page_guard/pop_confirm_wing_up", "page_guard/tip_no_bag", "page_guard/pop_guard_awaken",
                                               "page_village/pop_village_manager", "page_village/pop_tip", "pop_manager" })
                    Inactive("UI Root/screen_game/" + pop);
                // The shield draw's result grid leaves its hidden template row out of its order
                // (pop_shield_gatcha_result maps its ten rows by their place in it).
                GameObject.Find("UI Root/screen_game/page_hero/pop_shield_upgrade/pop_shield_gatcha/pop_shield_gatcha_result/Grid")
                    .AddComponent<UIGrid>().hideInactive = true;
                // RootInit.Awake runs Init, which finds every page under Camera and screen_game.
                GameObject.Find("UI Root").AddComponent<RootInit>();
                // Receives the ad network's answers by its name (MyTnk asks for it).
                new GameObject("MyTnk_Handler").AddComponent<MyTnk_Handler>();
                // The scene's clock (reached through MyCheckTimeCheat.GetInstance) and the video ads' timer.
                GameObject.Find("UI Root/Camera/MyCheckTimeCheat").AddComponent<MyCheckTimeCheat>();
                new GameObject("MyUnityAds").AddComponent<MyUnityAds>();
            }
        }

        static GameObject Inactive(string path)
        {
            GameObject held = GameObject.Find(path);
            held.SetActive(false);
            return held;
        }

        /// <summary>Starts the game the way Unity does: the first scene, with later loads built here.</summary>
        public static void Start()
        {
            Engine.SceneBuilder = Build;
            UnityEngine.SceneManagement.SceneManager.LoadScene(First);
            Engine.Frame();
        }
    }
}
