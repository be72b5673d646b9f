/*
 * Boots the main scene. Init reads the language and, only in the Unity editor, rewrites the save
 * from a loaded data string. It then clamps a few saved stats, runs balancing setup, finds the UI
 * pages and pop-ups by fixed child paths, initializes them, and calls CheckUserData. CheckUserData
 * upgrades old saves through ordered, run-once steps keyed on DEF.gBlackList and, outside the
 * Windows editor, posts player statistics to SERVER_URL. connectCheckInfo reads that reply to hide
 * the connection pop-up or show a block or error message, then fetches a banner value. Update
 * spreads three Load calls over the first two frames, and quitting saves through DEF.SAVE.
 */
using UnityEngine;
using System.Collections;
using I2.Loc;
using System;
using System.Text;
using ScottGarland;
using Facebook;
using Facebook.Unity;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;

public class RootInit : MonoBehaviour {
    /// <summary>
    /// Connection-check pop-up, assigned in Init before CheckUserData shows it, then shown or
    /// hidden by connectCheckInfo depending on the server reply.
    /// </summary>
    private GameObject m_CheckInfo;

    /// <summary>
    /// Filled from DEF.GetLanguage at the top of Init and sent as the language field of the start
    /// check.
    /// </summary>
    public static string LANGUAGE = string.Empty;
    /// <summary>
    /// Sent as the market field of the start check; the editor branch of Init overwrites it.
    /// </summary>
    public static string MARKET = "APPLE";
    public static string IOS_PACKAGE_NAME = "com.velmebex.canadacashknightios";
    public static string MARKET_APPLE_VER = "213";
    public static string MARKET_APPLE_VER_NAME = "1.113";
    /// <summary>
    /// Target of the start-check form post in CheckUserData.
    /// </summary>
    public static string SERVER_URL = "http://ranking.example/sc_gate_ver2";

    private screen_intro m_Intro;
    private pop_jewel m_PopJewel;
    private page_hero m_PageHero;
    private page_pet m_PagePet;
    private page_field m_PageField;
    private page_village m_PageVillage;
    private page_guard m_PageGuard;
    private page_shop m_PageShop;
    private page_accesory m_PageAccessory;
    private page_upgrade m_PageUpgrade;
    private pop_skill_jump m_PopSkillJump;
    private pop_skill m_PopSkill;
    private pop_event m_PopEvent;

    private Localize m_UINameLocalize;
    private MySoundPlay m_Sound;
    private RootUI m_UIRoot;
    private Vector3 m_TempVec;
    private string m_EditData;

    public static bool gRecovery = false;
    /// <summary>
    /// Integer parsed from the first '#'-separated field of the banner reply, or 0 when that
    /// request fails.
    /// </summary>
    public static int gVelmebexBanner = 0;

    /// <summary>
    /// The editor branch of Init sets these flags: they are cleared while the save is loaded and
    /// rewritten, then set again at its end.
    /// </summary>
    public static bool m_Cheat = false;
    public static bool gLog = false;
    public static bool gLoadBlock = false;
    public static bool gSaveBlock = false;
    public static int PET_FAST_UP = 0;

    

    /// <summary>
    /// Counts Update calls for the staged load and stops advancing once m_Load is true.
    /// </summary>
    float m_Frame = 0f;
    bool m_Load = false;

    StringBuilder m_TempStr = new StringBuilder();
    
    /// <summary>
    /// Loads the scene named main and re-runs Init on this object.
    /// </summary>
    public void ReStart() {
        Application.LoadLevel("main");
        Init();
    }

    /// <summary>
    /// Only outside the editors, and only when the Facebook SDK is already initialized, is a start
    /// event logged; Init runs on every platform.
    /// </summary>
    void Awake() {
        if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            if(FB.IsInitialized) { // Already initialized, signal an app activation App Event 

                FB.LogAppEvent("Start Game");
            }
        }
        Init();
    }
    
    /// <summary>
    /// Only a resume (pauseStatus false) outside the editors reports app activation; when the SDK
    /// is not yet initialized, ActivateApp waits for the FB.Init callback.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) {
        if(!pauseStatus) {
            if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
            {
                if(FB.IsInitialized) { // Already initialized, signal an app activation App Event 
                    FB.ActivateApp(); 
                } else { 
                    // Continue with Facebook SDK Init 
                    FB.Init(() => {
                        FB.ActivateApp();
                    }); 
                }
            }
        }
    }    
    
    /// <summary>
    /// After five seconds, writes m_EditData into the encrypted "gSave" preference, loads it,
    /// saves, logs the stored string and loads again; a null m_EditData only logs a failure.
    /// </summary>
    IEnumerator EditData()
    {
        yield return new WaitForSeconds(5.0f);
        
        if(m_EditData != null)
        {
            DEF.DEBUG("#################################### Edit Data ###################################### ");
            EncryptedPlayerPrefs.SetString("gSave", m_EditData);
            DEF.LOAD_DATA();
            DEF.SAVE();
            DEF.DEBUG(EncryptedPlayerPrefs.GetString("gSave"));
            DEF.LOAD_DATA();
            DEF.DEBUG("#################################### Edit Data ######################################");
        }
        else {
            DEF.DEBUG("############# Edit Get Data Fail #################");
        }
        yield return null;
    }

    /// <summary>
    /// Upgrades saved data in ascending steps keyed on DEF.gBlackList. Each block runs only when
    /// the stored marker is below its threshold and raises the marker first, so it runs once per
    /// save, and an old save passes through every later block in one call. Example: a marker of
    /// 20180324 skips every block up to that threshold and runs from the 20180704 block on. A new
    /// step therefore belongs at the end with a larger threshold. After the steps, the start check
    /// is sent except in the Windows editor.
    /// </summary>
    public void CheckUserData() {

        // First step: zeroes the average counters that the start check reports, along with the
        // new-user video bonus.
        if(DEF.gBlackList < 100)
        {
            DEF.gBlackList = 100;
            
            DEF.gAverageTicket = 0;
            DEF.gAverageDungeon = 0;
            DEF.gAverageReset = 0;
            DEF.gAverageBox = 0;

            DEF.gAverageUnity = 0;
            DEF.gAverageSoul = 0;
            DEF.gAverageRuby = 0;
            DEF.gAverageCash = 0;
            DEF.gAver3Min = 0;
            DEF.gAverResetPower = 0;
            DEF.gAverLastEmble = 0;

            DEF.gEventVideoBonusNewUser = 0;
            
        }

        if(DEF.gBlackList < 20170427)
        {
            DEF.gBlackList = 20170427;

            // Only when a server time is known (above zero), a stored time with more digits than
            // the server time counts as out of range. With a 10-digit server time, a 13-digit
            // gDungeonTime or gCashVIPTime becomes the server time, while gDungeon3Time is set to
            // 0.
            if(DEF.gServerTime > 0) {
                if(DEF.gDungeonTime.ToString().Length > DEF.gServerTime.ToString().Length)
                {
                    Debug.Log("-------------- DEF.gDungeonTime Change --------------");
                    DEF.gDungeonTime = DEF.gServerTime;
                }
                if(DEF.gCashVIPTime.ToString().Length > DEF.gServerTime.ToString().Length)
                {
                    Debug.Log("-------------- DEF.gCashVIPTime Change --------------");
                    DEF.gCashVIPTime = DEF.gServerTime;
                }
                if(DEF.gDungeon3Time.ToString().Length > DEF.gServerTime.ToString().Length)
                {
                    Debug.Log("-------------- DEF.gDungeon3Time Change --------------");
                    DEF.gDungeon3Time = 0;
                }
            }

            
            // Credits IAP points for packages already owned: 100 and 30 for the two cash packages,
            // 100 for the ring, and 10 or 30 for monthly states 1 and 2. Example: gPackageCash 1
            // with gPackageMonth 2 adds 60.
            if(DEF.gPackageCashBig == 1) {
                DEF.gIAPPoint += 100;   
            }
            if(DEF.gPackageCash == 1) {
                DEF.gIAPPoint += 30;
            }
            if(DEF.gPackageRing == 1) {
                DEF.gIAPPoint += 100;
            }

            if(DEF.gPackageMonth == 1) {
                DEF.gIAPPoint += 10;
            }
            else if(DEF.gPackageMonth == 2) {
                DEF.gIAPPoint += 30;
            }


            

            DEF.DEBUG("######################################################");
            DEF.DEBUG("#####################  Weapon Bug  ###################");
            DEF.DEBUG("######################################################");

            // Counts focused swords; the repair below runs only when more than one is focused.
            int Count = 0;
            for(int ii=0; ii<DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count; ii++)
            {
                if(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].IsFocus)
                {
                    Count += 1;
                }
            }

            // Deletes focused entries whose weapon, grade and plus are all zero, then recounts. If
            // none is focused afterwards, the sword list is rebuilt as a single focused base
            // sword; SetFocusSoulWeapon runs in both cases.
            if(Count > 1) {
                for(int ii=0; ii<DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count; ii++)
                {
                    if(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].Weapon == 0 
                       && DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].Grade == 0 
                       && DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].Plus == 0 
                       && DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].IsFocus) {
                        DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].Delete();
                        DEF.DEBUG("#####################  Delete ###################");
                    }
                }

                Count = 0;
                for(int ii=0; ii<DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count; ii++)
                {
                    if(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].IsFocus)
                    {
                        Count += 1;
                    }
                }
                // 그래도 아무것도 안끼면 검 초기값으로 채워넣자 [어떨때 설정 값이 날라갈까? ㅜㅜ]
                if(Count == 0) {
                    DEF.DEBUG("#####################  ADD BASE SWORD ###################");
                    DEF.gSoulWeaponSword.Clear();
                    DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, new struct_soulmode_weapon(0,0,0,0,0));
                    DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[0].FocusOn();
                    DEF.SetFocusSoulWeapon(DEF.SoulWeapon.SWORD);
                }
                else {
                    DEF.SetFocusSoulWeapon(DEF.SoulWeapon.SWORD);
                }
            }

        }

        if(DEF.gBlackList < 20170428)
        {
            DEF.gBlackList = 20170428;

            // A negative gDungeonSoulFocus is reset to 0, and when no sword is focused the list
            // falls back to a single focused base sword.
            if(DEF.gDungeonSoulFocus < 0) {
                DEF.gDungeonSoulFocus = 0;
                int Count = 0;
                for(int ii=0; ii<DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count; ii++)
                {
                    if(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[ii].IsFocus)
                    {
                        Count += 1;
                    }
                }
                // 그래도 아무것도 안끼면 검 초기값으로 채워넣자 [어떨때 설정 값이 날라갈까? ㅜㅜ]
                if(Count == 0) {
                    DEF.gSoulWeaponSword.Clear();
                    DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, new struct_soulmode_weapon(0,0,0,0,0));
                    DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[0].FocusOn();
                    DEF.SetFocusSoulWeapon(DEF.SoulWeapon.SWORD);
                }
            }
            
        }
        // Steps that test a specific gRankingID change only that account's values; for every other
        // save they just advance the marker.
        if(DEF.gBlackList < 20170919) {
            DEF.gBlackList = 20170919;

            if(DEF.gRankingID.Equals("player01")) {
                DEF.gIAPPoint += 150;
            }
        }
        
        if(DEF.gBlackList < 20171024) {
            DEF.gBlackList = 20171024;

            // Seeds the previous-best ranking value from the current best stage.
            DEF.gRankingBeforeBest = DEF.gNewBestStage;
        }

        if(DEF.gBlackList < 20171204) {
            DEF.gBlackList = 20171204;

            // gRankIngDay eventStyle 4,5,6,7 일 디폴트값이 0이라서 넣어준다.
            DEF.gMission[8] = 0;
            DEF.gMission[9] = 0;
            DEF.gMission[10] = 0;
            DEF.gMission[11] = 0;
        }

        if(DEF.gBlackList < 20180324) {
            DEF.gBlackList = 20180324;

            // Sets fixed soul stone values for two specific ranking IDs.
            if(DEF.gRankingID == "player01") {
                DEF.gSoulStoneAttValue = 2279;
                DEF.gSoulStoneCrtValue = 463;
                DEF.gSoulStonePetValue = 638;
                DEF.gSoulStonePetCrtValue = 562;
                DEF.gSoulStoneGoldValue = 448;
                DEF.gSoulStoneMonGoldValue = 586;
                DEF.gSoulStoneJewelValue = 466;
            }

            // 자동채굴 테스트
            else if(DEF.gRankingID == "player03") {
                DEF.gSoulStoneGoldValue = 3223;
            }
        }


        if(DEF.gBlackList < 20180704) {
            DEF.gBlackList = 20180704;

            DEF.DEBUG("Cheat!!");
            // Raises SHIELDSTAR by one for one ranking ID, only while it is below 3.
            if(DEF.gRankingID == "player02" && DEF.SHIELDSTAR < 3) {
                DEF.SHIELDSTAR++;
                DEF.SHIELDSTAR = DEF.SHIELDSTAR > 5 ? 5 : DEF.SHIELDSTAR;
            }
        }
        
        // The marker is set to 20180918 here, so the next block (below 20180919) also runs in the
        // same call.
        if(DEF.gBlackList < 20180901) {
            DEF.gBlackList = 20180918;

            // Event reward and purchase counts are zeroed again by several later steps, each
            // running once.
            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;
            DEF.DEBUG("EVENT_RESET");
        }

        // For each of the 10 emblem kinds, scans levels 60 through 98 and calls
        // EmbleNacklaceLevelChange on the first level with a nonzero count, moving it to level 59,
        // then goes on to the next kind. The outer loop repeats while any pass found such a level,
        // up to 10000 passes, so a level still counted after a change is retried.
        if(DEF.gBlackList < 20180919) {
            DEF.gBlackList = 20180919;
            DEF.DEBUG("EMBLE RESET __________________");
            bool TempBool = false;
            int CountT = 0;
            do {
                TempBool = false;
                for(int ii=0; ii<10; ii++) {
                    for(int jj=60; jj<99; jj++) {
                        if(DEF_Balancing_Emble.EmbleNacklaceLevelCount((DEF_Balancing_Emble.HONOR_EMBLE) ii, jj) > 0) {
                            DEF.DEBUG("SORT : " + (DEF_Balancing_Emble.HONOR_EMBLE) ii + " / LEVEL : " + jj);
                            TempBool = true;
                            DEF.DEBUG("COUNT BEFORE : " + DEF_Balancing_Emble.EmbleNacklaceLevelCount((DEF_Balancing_Emble.HONOR_EMBLE) ii, 59));
                            DEF_Balancing_Emble.EmbleNacklaceLevelChange((DEF_Balancing_Emble.HONOR_EMBLE) ii, jj, 59);
                            DEF.DEBUG("COUNT AFTER : " + DEF_Balancing_Emble.EmbleNacklaceLevelCount((DEF_Balancing_Emble.HONOR_EMBLE) ii, 59));
                            break;
                        }
                    }
                }
                CountT += 1;
                if(CountT >= 10000) {
                    DEF.DEBUG("OVER REPEAT");
                }
            }
            while(TempBool && CountT < 10000);
        }

        if(DEF.gBlackList < 20181025) {
            DEF.gBlackList = 20181025;

            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;
            DEF.DEBUG("EVENT_RESET");
        }
        if(DEF.gBlackList < 20181212) {
            DEF.gBlackList = 20181212;

            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;
            DEF.gAlphabet_MonthVIPPackage = 0;
            // Clears every entry of gEventText along with the month VIP package state.
            for(int ii=0; ii<DEF.gEventText.Length; ii++) {
                DEF.gEventText[ii] = 0;
            }
            DEF.DEBUG("EVENT_RESET");
        }
        if(DEF.gBlackList < 20181229) {
            DEF.gBlackList = 20181229;

            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;
            DEF.DEBUG("EVENT_RESET");
        }
        if(DEF.gBlackList < 20190130) {
            DEF.gBlackList = 20190130;

            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;

            // 여기서 항상 100%로 보여줄 수도 있으니 체크하여 보여준다.
            if(DEF.gRankingID.StartsWith("tester")) {
                // Only IDs starting with "tester" have the month VIP state reset in this step; the
                // next step resets it for every save.
                DEF.gAlphabet_MonthVIPPackage = 0;
            }
        }
        if(DEF.gBlackList < 20190216) {
            DEF.gBlackList = 20190216;
            DEF.gAlphabet_MonthVIPPackage = 0;
        }
        if(DEF.gBlackList < 20190314) {
            DEF.gBlackList = 20190314;

            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;

            // Also clears every entry of gSWeetEvent.
            for(int ii=0; ii<DEF.gSWeetEvent.Length; ii++) {
                DEF.gSWeetEvent[ii] = 0;
            }
            DEF.DEBUG("EVENT_RESET");
        }
        // 3월평일, 추석 이벤트 2개 끝나는 시점에 리셋 필요했는데 빼먹음. 월초에 보낸 공지 대응 후에 리셋
        if(DEF.gBlackList < 20190408) {
            DEF.gBlackList = 20190408;
            DEF.gEVENTRewardCount = 0;
            DEF.gEVENTBuyCount = 0;
        }

        // 시작 튜토리얼 시점 체크해서 텍스트 보여주기 끄기
        if(DEF.gBlackList < 20190430) {
            DEF.gBlackList = 20190430;
            // The tutorial talk box state is zeroed except when running in the Windows editor.
            if(DEF.gTutorialTalkBox != 0) {
                if(Application.platform != RuntimePlatform.WindowsEditor) {
                    DEF.gTutorialTalkBox = 0;
                }
            }
        }


        // The Windows editor stops here, so it sends no start check.
        if(Application.platform == RuntimePlatform.WindowsEditor)
            return;

        // Shown before the request is made; connectCheckInfo hides it on an accepted reply.
        m_CheckInfo.gameObject.SetActive(true);

        {
            // Form fields: page name, device and account identifiers, best stage, the average
            // counters, push-gift count, mail, local time as year-month-day-hour-minute-second,
            // purchase total, market and language.
            WWWForm www = new WWWForm();
            www.AddField("page", "sc_start_check4");
            www.AddField("tel", DEF_DEVICE.gTEL);
            www.AddField("rankid", DEF.gRankingID);
            www.AddField("googleid", DEF.gGooglePlayGameID);
            www.AddField("best", DEF.gNewBestStage.ToString());
            www.AddField("ticket", DEF.gAverageTicket.ToString());
            www.AddField("averdungeon", DEF.gAverageDungeon.ToString());
            www.AddField("averreset", DEF.gAverageReset.ToString());
            www.AddField("averbox", DEF.gAverageBox.ToString());
            
            www.AddField("averunity", DEF.gAverageUnity.ToString());
            www.AddField("aversoul", DEF.gAverageSoul.ToString());
            www.AddField("averruby", DEF.gAverageRuby.ToString());
            www.AddField("avercash", DEF.gAverageCash.ToString());
            www.AddField("aver3min", DEF.gAver3Min.ToString());
            www.AddField("powerreset", DEF.gAverResetPower.ToString());
            www.AddField("lastemble", DEF.gAverLastEmble.ToString());

            www.AddField("pushgift", DEF.gPushGiftCount.ToString());
            www.AddField("mail", DEF.gGooglePlayMail);
            www.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));

            www.AddField("buymoney", DEF.gPurchaseMoney.ToString());

            www.AddField("market", MARKET);
            www.AddField("language", LANGUAGE);

            WWW check_info = new WWW(SERVER_URL, www);
            StartCoroutine(connectCheckInfo(check_info));
        }
    }

    /// <summary>
    /// Acts on the start-check reply by its prefix, then requests the banner value whatever that
    /// outcome was.
    /// </summary>
    IEnumerator connectCheckInfo(WWW www) {
        ((Transform) m_CheckInfo.transform.Find("loading")).GetComponent<UILabel>().text = GLOBAL.RANKING_NETWORK_ING;

        // Resumes once the request completes; error is null only when it succeeded.
        yield return www;
        // 네트워크가 연결되면
        if(www.error == null) {
            string str = www.text;
            // OK로 왔다는것은 서버를 정상적으로 플레이 할 수 있는 상태이다.
            if(str.StartsWith("OK")) {
                // OK and GET_DATA both hide the pop-up.
                m_CheckInfo.gameObject.SetActive(false);
            }
            else if(str.StartsWith("GET_DATA")) {
                m_CheckInfo.gameObject.SetActive(false);
            }
            else if(str.StartsWith("RANK_BLOCK")) {
                string[] STRVALUE = str.Split('#');
                // The ranking block is only flagged on pop_ranking; play continues with the pop-up
                // hidden.
                pop_ranking.gBlock = true;
                m_CheckInfo.gameObject.SetActive(false);
            } 
            else if(str.StartsWith("GAME_BLOCK")) {
                string[] STRVALUE = str.Split('#');
                // Keeps the pop-up open and swaps the loading label for the alert label.
                m_CheckInfo.gameObject.SetActive(true);
                ((Transform) m_CheckInfo.transform.Find("loading")).GetComponent<UILabel>().gameObject.SetActive(false);
                ((Transform) m_CheckInfo.transform.Find("alert")).GetComponent<UILabel>().gameObject.SetActive(true);
                
                string BLOCK_NOTICE = System.Text.Encoding.UTF8.GetString(www.bytes);
            }
            else {
                ((Transform) m_CheckInfo.transform.Find("loading")).GetComponent<UILabel>().text = str;
            }
        }
        else {
            // Requests a public site to tell a server failure from a missing connection.
            WWW wwpw = new WWW("http://www.google.com");

            do {

            }while(!wwpw.isDone);

            if(wwpw.error == null) {
                // Connectivity works, so the server-error text is shown in the alert label.
                DEF.DEBUG("[ROOT] CashKnight ServerError But Network OK!!");
                m_CheckInfo.gameObject.SetActive(true);
                ((Transform) m_CheckInfo.transform.Find("loading")).GetComponent<UILabel>().gameObject.SetActive(false);
                ((Transform) m_CheckInfo.transform.Find("alert")).GetComponent<UILabel>().gameObject.SetActive(true);
                ((Transform) m_CheckInfo.transform.Find("alert")).GetComponent<UILabel>().text = "VelmeBex Server Error !!\nGive mail to support@mail.example";
            }
            else {
                // No connection at all: the pop-up is hidden.
                m_CheckInfo.gameObject.SetActive(false);
            }
        }
        
        DEF.DEBUG("###################### Get Banner Info ######################");

        // Sent with an empty package field. Example: a reply of "3#…" sets gVelmebexBanner to 3.
        WWWForm www3 = new WWWForm();
        www3.AddField("package", string.Empty);
        WWW wwwBanner = new WWW("http://banner.example/banner/CashKnight.jsp", www3);
        
        do {
            
        }while(!wwwBanner.isDone);
        if(wwwBanner.error == null) {
            string[] STRVALUE = wwwBanner.text.Split('#');
            int Value = int.Parse(STRVALUE[0]);
            gVelmebexBanner = Value;
            DEF.DEBUG("###################### Banner Success ###################### : " + Value);
        }
        else {
            DEF.DEBUG("###################### Banner Fail ######################");
            gVelmebexBanner = 0;
        }

        yield return null;
    }

    public void OnClick_TestAD() {
    }

    /// <summary>
    /// Runs from Awake and ReStart. Data fixes and balancing setup come before the pages' Init
    /// calls, and AllDataRefresh runs last, after CheckUserData has changed saved values.
    /// </summary>
    public void Init() {
        LANGUAGE = DEF.GetLanguage();
        DEF.DEBUG("##################################### LANGUAGE : " + LANGUAGE);

        Debug.Log("---------------------------------------------------------------");
        Debug.Log("2. SystemInfo.deviceUniqueIdentifier : " + SystemInfo.deviceUniqueIdentifier);
        Debug.Log("3. DEF_DEVICE.gTEL : " + DEF_DEVICE.gTEL);
        Debug.Log("---------------------------------------------------------------");
        
        // USER DATA EDIT ------------------------------------------
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
            // Editor-only: loads data tables, forces market, version code and ranking ID, and
            // writes the DEF.getUserData string into "gSave" before loading it. The save time then
            // serves as server time, UseRubyIAP(6000) is applied, and the result is saved and
            // logged. Block flags and the server stop are cleared before that load and save, then
            // m_Cheat and both block flags are set for the rest of the session.
            m_Cheat = false;
            gLog = false;
            gLoadBlock = true;
            gSaveBlock = true;
            MyCheckTimeCheat.SERVERSTOP = true;
            Datamanager.LoadData();
            DEF_Balancing_Village.Init();
            DEF.Define();
            GLOBAL.Init();


            MARKET = "GOOGLE";
            DEF_DEVICE.gVERSION_CODE = "215";
            DEF.gRankingID = "player04";


            gLoadBlock = false;
            gSaveBlock = false;
            m_Cheat = false;
            MyCheckTimeCheat.SERVERSTOP = false;
            MyCheckTimeCheat.DETECT_TIME_CHEAT = false;

            string temp_data = DEF.getUserData();
            EncryptedPlayerPrefs.SetString("gSave", temp_data);
            DEF.LOAD_DATA();

            // With server time equal to save time, the difference logged below is 0.
            DEF.gServerTime = DEF.gSaveTime;


            DEF.DEBUG("--------- Modify Data -------- : " + DEF.gRankingID);
            DEF.DEBUG("--------- DEF.gPurchaseMoney Before -------- : " + DEF.gPurchaseMoney);
            DEF.DEBUG("--------- Modify Data -------- : " + (DEF.gServerTime - DEF.gSaveTime));

            
            DEF.UseRubyIAP(6000);
            DEF.DEBUG("--------- DEF.gPurchaseMoney After -------- : " + DEF.gPurchaseMoney);
            DEF.SAVE();

            DEF.DEBUG("-------Here------");
            DEF.DEBUG(DEF.getSaveData());
            DEF.DEBUG("-------Here------");
            m_Cheat = true;
            gLoadBlock = true;
            gSaveBlock = true;
        }

        


        // USER DATA EDIT ------------------------------------------


        if(DEF.gBestSword > 139)
        {
            // Any best sword above 139, such as 150, becomes 138, while 139 itself is kept.
            DEF.gBestSword = 138;
        }

        // The defence weapon plus may not exceed gBestDefense; a higher value is lowered to it.
        if(DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) > DEF.gBestDefense) {
            DEF.SetHeroWeaponPlus(DEF.WEAPON.DEFENCE, DEF.gBestDefense);
        }

        DEF_Balancing_SoulMode.Init();
        DEF_Balancing_Village.Init();

        GameObject.Find("UI Root").transform.Find("Camera").Find("Camera_effect").gameObject.SetActive(false);

        // Fixed hierarchy paths: if a child is renamed, Find returns null and the chained call
        // throws, ending Init early.
        m_CheckInfo = transform.Find("Camera").Find("pop_check_connect").gameObject;
        m_Intro = transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
        m_UIRoot = transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
        m_Sound = transform.Find("MySoundPlay").GetComponent<MySoundPlay>();

        m_PopJewel = transform.Find("screen_game").Find("pop_jewel").GetComponent<pop_jewel>();
        m_PageHero = transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
        m_PagePet = transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        m_PageField = transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageVillage = transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
        m_PageShop = transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
        m_PageGuard = transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
        m_PageAccessory = transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
        m_PageUpgrade = transform.Find("screen_game").Find("page_upgrade").GetComponent<page_upgrade>();
        m_PopSkill = transform.Find("screen_game").Find("pop_skill").GetComponent<pop_skill>();
        m_PopEvent = transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>();
        m_PopSkillJump = transform.Find("screen_game").Find("pop_skill_jump").GetComponent<pop_skill_jump>();
        m_PopSkillJump.Init();

        m_UINameLocalize = transform.Find("local").GetComponent<Localize>();

        // The intro is shown first; the shared RootUI is initialized before the pages.
        m_Intro.gameObject.SetActive(true);
        m_Intro.Init();
        m_UIRoot.Init();
        m_PopJewel.Init();
        m_PageHero.Init();
        m_PagePet.Init();
        m_PageVillage.Init();
        m_PageShop.Init();
        m_PageGuard.Init();
        m_PageUpgrade.Init();
        m_PageAccessory.Init();
        m_PageField.Init();
        m_PopSkill.Init();
        m_PopEvent.Init();

        m_TempVec.Set(2000, 430, 0);
        GameObject.Find("UI Root").transform.Find("Camera").transform.localPosition = m_TempVec;

        // Must follow the assignment of m_CheckInfo above, because CheckUserData shows that
        // pop-up.
        CheckUserData();

        m_Sound.Init();
        m_Sound.PlayBGM(DEF_SOUND.BG.STORY);

        MyIgaw.Init();
        MyIgaw.ShowNoicePOP();

        DEF_Balancing.AllDataRefresh();
        // Lowered by one on each Init while above 1, so 3 becomes 2, and it never drops below 1
        // here.
        if(DEF.gRankingListVer > 1)
            DEF.gRankingListVer--;
    }

    /// <summary>
    /// The first call (m_Frame 1) starts Load on the guard, upgrade and skill pages; the second
    /// (m_Frame 2) calls their LoadEnd and sets m_Load, so the two halves always run on separate
    /// frames.
    /// </summary>
    void Update() {
        if(!m_Load) {
            m_Frame += 1.0f;
            if(m_Frame == 1) {
                m_PageGuard.Load();
                m_PageUpgrade.Load();
                m_PopSkill.Load();
            }
            else if(m_Frame == 2) {
                m_PageGuard.LoadEnd();
                m_PageUpgrade.LoadEnd();
                m_PopSkill.LoadEnd();
                m_Load = true;
            }
        }
        
        // Runs every frame, even while the intro is shown.
        m_PopEvent.RefreshMonthTime();
        
        // The pet page checks only after the intro has been hidden.
        if(!m_Intro.gameObject.activeSelf)
        {
            m_PagePet.RefreshCheck();
        }
    }

    /// <summary>
    /// Persists DEF state through DEF.SAVE when the application quits.
    /// </summary>
    void OnApplicationQuit() {
        DEF.DEBUG(" OnApplicationQuit ");
        
        DEF.SAVE();
    }
}
