/*
 * Runs a chain of numbered, localized story pages and step-by-step tutorial panels over the game
 * screens. Open takes a tutorial id, saves it, and starts a delayed coroutine that shows the id's
 * panel and page 1. ShowText builds each page's localization term from the id and m_Page, picks a
 * speaker face from the term's description, and advances m_Page. The Max property bounds the page
 * count and, as a side effect, swaps in the interactive overlay panels at fixed page numbers.
 * Overlay click handlers hide their overlay, call into page_field or page_village, and advance
 * after a short delay. Past the last page, CloseTutorial runs per-tutorial follow-ups and stores
 * id plus END_PLUS as the finished marker.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using I2.Loc;

public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// Tutorial ids passed to Open and saved in DEF.gTutorial; ShowText, Max and CloseTutorial all
    /// branch on these values.
    /// </summary>
    public const int STORY = 0;
    public const int SHOP = 1;
    public const int HERO = 2;
    public const int PET = 3;
    public const int STAGE50 = 4;
    public const int DUNGEON = 5;
    public const int STAGE100 = 6;
    public const int RESET = 7;
    public const int LAST = 8;
    public const int ENDING = 9;
    public const int ENDING_FATHER = 10;
    /// <summary>
    /// Offset added to a saved id when its tutorial closes, so DEF.gTutorial 1 means the shop
    /// tutorial was started and 9001 that it was finished; IsEnd tests for exactly that sum.
    /// </summary>
    public const int END_PLUS = 9000;
    /// <summary>
    /// Lies above END_PLUS, so the `&lt; END_PLUS` checks in Open and CloseTutorial keep it out of
    /// DEF.gTutorial; it is never recorded as started or finished.
    /// </summary>
    public const int ALERT_BANK = 100000;
        
    /// <summary>
    /// Seconds ShowText_Button waits before the next page; OnClick_Next sets it to 0 and
    /// OnClick_Next_Term to its argument.
    /// </summary>
    float m_ShowWait = 0.15f;
    int m_Shop1Gage;
    int m_OnceCount;
    /// <summary>
    /// Index into m_UIEndingText of the label now shown on the ending's second overlay, stepped
    /// from 0 up to 5 by OnClick_Ending_2.
    /// </summary>
    int m_EndingText;

    // 스토리별 텍스트
    Localize m_UIText;

    // 스토리별 얼굴
    UISprite m_UIHeroFace;
    UISprite m_UIManagerFace;
    UISprite m_UIHeroFianlHead;
    UISprite m_UIHeroFianlArmor;
    UISprite m_UIFatherFace;

    // 튜토리얼 팝업
    int m_Tutorial;
    /// <summary>
    /// Number of the next page ShowText will display. 0 means no tutorial is running and is the
    /// only state in which Open proceeds; Open sets 1, ShowText increments, CloseTutorial resets to
    /// 0.
    /// </summary>
    int m_Page;
    /// <summary>
    /// Set to 1 by Open, then counted up once per frame by Update until it wraps to 0 at 50.
    /// </summary>
    int m_Timer;

    /// <summary>
    /// Each tutorial has a root panel, a 'back' child shown on plain dialogue pages, and numbered
    /// overlay pages that Max reveals at fixed page numbers and the OnClick handlers hide again.
    /// </summary>
    UISprite m_UIShop;
    UISprite m_UIShopBack;
    UISprite m_UIShop_Page1;
    UISprite m_UIShop_Page2;
    UISprite m_UIShop_Page3;

    UISprite m_UIHero;
    UISprite m_UIHeroBack;
    UISprite m_UIHero_Page1;
    UISprite m_UIHero_Page2;
    UISprite m_UIHero_Page3;

    UISprite m_UIStage100;
    UISprite m_UIStage100Back;
    UISprite m_UIStage100_Page1;
    UISprite m_UIStage100_Page2;
    UISprite m_UIStage100_Page3;

    UISprite m_UIPet;
    UISprite m_UIPetBack;
    UISprite m_UIPet_Page1;
    UISprite m_UIPet_Page2;
    UISprite m_UIPet_Page3;

    UISprite m_UIStage50;
    UISprite m_UIDungeon;
    UISprite m_UIDungeonBack;
    UISprite m_UIDungeon_Page1;
    UISprite m_UIDungeon_Page2;
    UISprite m_UIReset;
    UISprite m_UIResetBack;
    UISprite m_UIReset_Page1;
    UISprite m_UIReset_Page2;
    UISprite m_UIReset_Page3;
    UISprite m_UILast;
    UISprite m_UILastBack;
    UISprite m_UILast_Page1;
    UISprite m_UILast_Page2;

    UISprite m_UIEnding;
    UISprite m_UIEndingBack;
    UISprite m_UIEnding_Page1;
    UISprite m_UIEnding_Page2;
    UISprite m_UIEnding_Page3;
    /// <summary>
    /// Six labels, text1 to text6, on the ending's second overlay; only the one at
    /// m_UIEndingText[m_EndingText] is meant to be active.
    /// </summary>
    UILabel[] m_UIEndingText = new UILabel[6];
    UISprite m_UIEnding_Page1Effect;

    UISprite m_UIEndingFather;
    UISprite m_UIEndingBackFather;
    UISprite m_UIEndingFather_Page1;
    UISprite m_UIEndingFather_Page2;
    UISprite m_UIEndingFather_Page1Effect;

    UISprite m_UIAlert;

    /// <summary>
    /// Skill icons that Max reveals one per page during the stage 50 and stage 100 tutorials and
    /// then hides together.
    /// </summary>
    UISprite m_UIStage50Skill1;
    UISprite m_UIStage50Skill2;
    UISprite m_UIStage50Skill3;
    UISprite m_UIStage50Skill4;
    UISprite m_UIStage100Skill1;
    UISprite m_UIStage100Skill2;
    UISprite m_UIStage100Skill3;
    UISprite m_UIStage100Skill4;

    /// <summary>
    /// Scratch vector reused by DrawFocusNew every frame for the focus ring scale.
    /// </summary>
    Vector3 m_TempVec = new Vector3();


    /// <summary>
    /// Other screens under "UI Root", looked up once in Awake; the overlay handlers and
    /// CloseTutorial call their tutorial hooks.
    /// </summary>
    page_hero m_PageHero;
    page_pet m_PagePet;
    page_field m_PageField;
    page_village m_PageVillage;
    screen_intro m_Intro;

    /// <summary>
    /// Not looked up in Awake; Update opens it when DEF.gBACKKEY is raised.
    /// </summary>
    public pop_game_over m_UIGameOverPOP;

    int m_BTTimer;
    /// <summary>
    /// Frame counter for the focus ring pulse. Reading Max resets it to 0, so the pulse restarts on
    /// every page; DrawFocusNew bumps it once per active overlay per frame.
    /// </summary>
    int m_BTNewTimer;
    /// <summary>
    /// Frame counter for the ending glow, shared by the normal and the father ending.
    /// </summary>
    int m_EffectTimer;
    int m_StoryPage;
    int m_ShopRetry;
    bool m_OpenAdd;

    /// <summary>
    /// Reused buffer for localization terms, child names and sprite names.
    /// </summary>
    StringBuilder m_TempStr = new StringBuilder();

    // Use this for initialization
    void Awake()
    {

        // Every child is resolved by name once. Transform.Find returns null for a missing name, so
        // a renamed child makes the following GetComponent call throw here rather than later.
        m_UIText = transform.Find("text").GetComponent<Localize>();
        m_UIHeroFace = m_UIText.transform.Find("hero").GetComponent<UISprite>();
        m_UIManagerFace = m_UIText.transform.Find("manager").GetComponent<UISprite>();
        // Head and armor sprites of the ending portrait; ShowText sets their sprite names from the
        // equipped costume.
        m_UIHeroFianlHead = m_UIText.transform.Find("hero_final").GetComponent<UISprite>();
        m_UIHeroFianlArmor = m_UIHeroFianlHead.transform.Find("body").GetComponent<UISprite>();
        m_UIFatherFace = m_UIText.transform.Find("father_final").GetComponent<UISprite>();


    //--------------------------------------------------------------------------
    // 상점 튜토리얼
    //--------------------------------------------------------------------------
        m_UIShop = transform.Find("shop").GetComponent<UISprite>();
        m_UIShopBack = m_UIShop.transform.Find("back").GetComponent<UISprite>();
        m_UIShop_Page1 = m_UIShop.transform.Find("shop_page_1").GetComponent<UISprite>();
        m_UIShop_Page2 = m_UIShop.transform.Find("shop_page_2").GetComponent<UISprite>();
        m_UIShop_Page3 = m_UIShop.transform.Find("shop_page_3").GetComponent<UISprite>();

        m_UIAlert = transform.Find("alert").GetComponent<UISprite>();

    //--------------------------------------------------------------------------
    // 50스테이지 튜토리얼
    //--------------------------------------------------------------------------
        m_UIStage50 = transform.Find("stage50").GetComponent<UISprite>();
        m_UIStage50Skill1 = m_UIStage50.transform.Find("icon").Find("skill_1").GetComponent<UISprite>();
        m_UIStage50Skill2 = m_UIStage50.transform.Find("icon").Find("skill_2").GetComponent<UISprite>();
        m_UIStage50Skill3 = m_UIStage50.transform.Find("icon").Find("skill_3").GetComponent<UISprite>();
        m_UIStage50Skill4 = m_UIStage50.transform.Find("icon").Find("skill_4").GetComponent<UISprite>();

    //--------------------------------------------------------------------------
    // 던전 튜토리얼
    //--------------------------------------------------------------------------
        m_UIDungeon = transform.Find("dungeon").GetComponent<UISprite>();
        m_UIDungeonBack  = m_UIDungeon.transform.Find("back").GetComponent<UISprite>();
        m_UIDungeon_Page1 = m_UIDungeon.transform.Find("dungeon_page_1").GetComponent<UISprite>();
        m_UIDungeon_Page2 = m_UIDungeon.transform.Find("dungeon_page_2").GetComponent<UISprite>();

        m_UIStage100 = transform.Find("stage100").GetComponent<UISprite>();
        m_UIStage100Skill1 = m_UIStage100.transform.Find("icon").Find("skill_1").GetComponent<UISprite>();
        m_UIStage100Skill2 = m_UIStage100.transform.Find("icon").Find("skill_2").GetComponent<UISprite>();
        m_UIStage100Skill3 = m_UIStage100.transform.Find("icon").Find("skill_3").GetComponent<UISprite>();
        m_UIStage100Skill4 = m_UIStage100.transform.Find("icon").Find("skill_4").GetComponent<UISprite>();

    //--------------------------------------------------------------------------
    // 리셋 튜토리얼
    //--------------------------------------------------------------------------
        m_UIReset = transform.Find("reset").GetComponent<UISprite>();
        m_UIResetBack = m_UIReset.transform.Find("back").GetComponent<UISprite>();
        m_UIReset_Page1 = m_UIReset.transform.Find("reset_page_1").GetComponent<UISprite>();
        m_UIReset_Page2 = m_UIReset.transform.Find("reset_page_2").GetComponent<UISprite>();
        m_UIReset_Page3 = m_UIReset.transform.Find("reset_page_3").GetComponent<UISprite>();

        m_UILast = transform.Find("last").GetComponent<UISprite>();
        m_UILastBack = m_UILast.transform.Find("back").GetComponent<UISprite>();
        m_UILast_Page1 = m_UILast.transform.Find("last_page_1").GetComponent<UISprite>();
        m_UILast_Page2 = m_UILast.transform.Find("last_page_2").GetComponent<UISprite>();

        m_UIEnding = transform.Find("ending").GetComponent<UISprite>();
        m_UIEndingBack = m_UIEnding.transform.Find("back").GetComponent<UISprite>();
        m_UIEnding_Page1 = m_UIEnding.transform.Find("ending_page_1").GetComponent<UISprite>();
        m_UIEnding_Page2 = m_UIEnding.transform.Find("ending_page_2").GetComponent<UISprite>();
        m_UIEnding_Page3 = m_UIEnding.transform.Find("ending_page_3").GetComponent<UISprite>();
        m_UIEnding_Page1Effect = m_UIEnding_Page1.transform.Find("back").Find("effect").GetComponent<UISprite>();
        // Builds the names text1 to text6 to find each ending label and hides them all. Only the
        // first is then turned back on, matching m_EndingText starting at 0.
        for (int i = 0; i < m_UIEndingText.Length; i++)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("text");
            m_TempStr.Append((i+1).ToString());
            m_UIEndingText[i] = m_UIEnding_Page2.transform.Find("back").Find(m_TempStr.ToString()).GetComponent<UILabel>();
            m_UIEndingText[i].gameObject.SetActive(false);
        }
        m_UIEndingText[0].gameObject.SetActive(true);

     //--------------------------------------------------------------------------
        m_UIEndingFather = transform.Find("ending_father").GetComponent<UISprite>();
        m_UIEndingBackFather = m_UIEndingFather.transform.Find("back").GetComponent<UISprite>();
        m_UIEndingFather_Page1 = m_UIEndingFather.transform.Find("ending_page_1").GetComponent<UISprite>();
        m_UIEndingFather_Page1Effect = m_UIEndingFather_Page1.transform.Find("back").Find("effect").GetComponent<UISprite>();
        m_UIEndingFather_Page2 = m_UIEndingFather.transform.Find("ending_page_2").GetComponent<UISprite>();

    //--------------------------------------------------------------------------
        m_UIHero = transform.Find("hero").GetComponent<UISprite>();
        m_UIHeroBack = m_UIHero.transform.Find("back").GetComponent<UISprite>();
        m_UIHero_Page1 = m_UIHero.transform.Find("hero_page_1").GetComponent<UISprite>();
        m_UIHero_Page2 = m_UIHero.transform.Find("hero_page_2").GetComponent<UISprite>();
        m_UIHero_Page3 = m_UIHero.transform.Find("hero_page_3").GetComponent<UISprite>();

        m_UIStage100 = transform.Find("stage100").GetComponent<UISprite>();
        m_UIStage100Back = m_UIStage100.transform.Find("back").GetComponent<UISprite>();
        m_UIStage100_Page1 = m_UIStage100.transform.Find("stage100_1").GetComponent<UISprite>();
        m_UIStage100_Page2 = m_UIStage100.transform.Find("stage100_2").GetComponent<UISprite>();
        m_UIStage100_Page3 = m_UIStage100.transform.Find("stage100_3").GetComponent<UISprite>();

        m_UIPet = transform.Find("pet").GetComponent<UISprite>();
        m_UIPetBack = m_UIPet.transform.Find("back").GetComponent<UISprite>();
        m_UIPet_Page1 = m_UIPet.transform.Find("pet_page_1").GetComponent<UISprite>();
        m_UIPet_Page2 = m_UIPet.transform.Find("pet_page_2").GetComponent<UISprite>();
        m_UIPet_Page3 = m_UIPet.transform.Find("pet_page_3").GetComponent<UISprite>();

        // GameObject.Find only returns active objects, so "UI Root" must be active when this
        // component wakes.
        m_Intro = UnityEngine.GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
        m_PageHero = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
        m_PagePet = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        m_PageField = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageVillage = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
    }


    //--------------------------------------------------------------------------
    public void Open(int nTutorial)
    {
        // 0가 아니면 튜토리얼 중임
        if (m_Page > 0)
        {
            // A tutorial already in progress wins: the new request is dropped, not queued.
            return;
        }

        DEF.DEBUG(" ---------------------- Tutorial Open ---------------------- : " + nTutorial);
        
        // Activates this component and hides the text box and every tutorial panel, so each
        // tutorial starts from a blank screen; the coroutine then reveals only the chosen panel.
        gameObject.SetActive(true);
        m_UIText.gameObject.SetActive(false);

        m_UIShop.gameObject.SetActive(false);
        m_UIHero.gameObject.SetActive(false);
        m_UIPet.gameObject.SetActive(false);
        m_UIStage50.gameObject.SetActive(false);
        m_UIDungeon.gameObject.SetActive(false);
        m_UIStage100.gameObject.SetActive(false);
        m_UIReset.gameObject.SetActive(false);
        m_UILast.gameObject.SetActive(false);
        m_UIEnding.gameObject.SetActive(false);
        m_UIAlert.gameObject.SetActive(false);
        // Only the delay differs between ids: 0.5 s for HERO and PET; 0.2 s for DUNGEON, RESET,
        // LAST, ENDING, ENDING_FATHER and ALERT_BANK; none otherwise. An unlisted id starts no
        // coroutine, yet the fields below are still set, leaving m_Page at 1.
        if (nTutorial == Tutorial.STORY)
        {
            StartCoroutine(StartTutorial(nTutorial, 0f));
        }
        else if (nTutorial == Tutorial.SHOP)
        {
            StartCoroutine(StartTutorial(nTutorial, 0f));
        }
        else if (nTutorial == Tutorial.HERO)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.5f));
        }
        else if (nTutorial == Tutorial.PET)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.5f));
        }
        else if (nTutorial == Tutorial.STAGE50)
        {
            StartCoroutine(StartTutorial(nTutorial, 0f));
        }
        else if (nTutorial == Tutorial.DUNGEON)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }
        else if (nTutorial == Tutorial.STAGE100)
        {
            StartCoroutine(StartTutorial(nTutorial, 0f));
        }
        else if (nTutorial == Tutorial.RESET)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }
        else if (nTutorial == Tutorial.LAST)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }
        else if (nTutorial == Tutorial.ENDING)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }
        else if (nTutorial == Tutorial.ENDING_FATHER)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }
        else if (nTutorial == Tutorial.ALERT_BANK)
        {
            StartCoroutine(StartTutorial(nTutorial, 0.2f));
        }

        // Assigning these after StartCoroutine still works: StartTutorial yields on WaitForSeconds
        // before it reads m_Tutorial or m_Page, even with a zero delay.
        m_Timer = 1;
        m_Tutorial = nTutorial;
        m_Page = 1;


        // 게임= 튜토리얼 저장
        if (nTutorial < Tutorial.END_PLUS)
        {
            // Storing the bare id marks the tutorial as started; CloseTutorial later adds END_PLUS
            // to mark it finished.
            DEF.gTutorial = nTutorial;
            DEF.SAVE();
            DEF.SAVE_DEVICE();
        }

    }

    //--------------------------------------------------------------------------
    IEnumerator StartTutorial(int nTutorial, float nWait)
    {
        // Waits the delay chosen in Open, then enables the matching panel. STORY has no panel and
        // uses the text box alone.
        yield return new WaitForSeconds(nWait);

        if (nTutorial == Tutorial.STORY)
        {

        }
        else if (nTutorial == Tutorial.SHOP)
        {
            m_UIShop.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.HERO)
        {
            m_UIHero.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.PET)
        {
            m_UIPet.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.STAGE50)
        {
            m_UIStage50.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.DUNGEON)
        {
            m_UIDungeon.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.STAGE100)
        {
            m_UIStage100.gameObject.SetActive(true);
        }
        else if (nTutorial == Tutorial.RESET)
        {
            m_UIReset.gameObject.SetActive(true);                  
        }
        else if (nTutorial == Tutorial.LAST)
        {
            m_UILast.gameObject.SetActive(true);    
        }
        else if (nTutorial == Tutorial.ENDING)
        {
            m_UIEnding.gameObject.SetActive(true);    
        }
        else if (nTutorial == Tutorial.ENDING_FATHER)
        {
            m_UIEndingFather.gameObject.SetActive(true);    
        }
        else if (nTutorial == Tutorial.ALERT_BANK)
        {
            m_UIAlert.gameObject.SetActive(true);
        }

        // Shows page 1, reading m_Tutorial and m_Page as Open left them.
        ShowText();

        yield return null;

    }

    //--------------------------------------------------------------------------
    // 다음 버튼을 누를 경우
    // => 텍스트 스토리를 다음으로 넘어가고
    public void OnClick_Next()
    {
        // Immediate advance. When ShowText reports no page left, the tutorial closes.
        m_ShowWait = 0f;
        if (!ShowText())
        {
            CloseTutorial();
        }
    }

    /// <summary>
    /// Used by the overlay handlers: waits nTerm seconds in ShowText_Button, then advances or
    /// closes the same way OnClick_Next does.
    /// </summary>
    public void OnClick_Next_Term(float nTerm)
    {
        m_ShowWait = nTerm;
        StartCoroutine(ShowText_Button());
    }

    //--------------------------------------------------------------------------
    IEnumerator ShowText_Button()
    {
        yield return new WaitForSeconds(m_ShowWait);
        if (!ShowText())
        {
            CloseTutorial();
        }
        yield return null;

    }

    /// <summary>
    /// True only after the tutorial has been closed. For example, IsEnd(HERO) checks for 2 + 9000 =
    /// 9002; a started but unfinished tutorial, stored as the bare id, gives false.
    /// </summary>
    public bool IsEnd(int nTutorial)
    {
        if (DEF.gTutorial == nTutorial + END_PLUS)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Advances only when the village build call returns true; otherwise the first shop overlay
    /// stays up and can be pressed again. Its 2 s wait is the longest of the handlers.
    /// </summary>
    public void OnClick_Shop_1()
    {
        if (m_PageVillage.OnClick_MakeVillage() == true)
        {
            m_UIShop_Page1.gameObject.SetActive(false);
            OnClick_Next_Term(2f);
        }

    }

    /// <summary>
    /// Shop steps 2 and 3 call the village's once-only tutorial action with 0 and 1 respectively,
    /// then advance after 0.2 s.
    /// </summary>
    public void OnClick_Shop_2()
    {
        m_PageVillage.OnClick_Tutorial_Once(0);
        m_UIShop_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Shop_3()
    {
        m_PageVillage.OnClick_Tutorial_Once(1);
        m_UIShop_Page3.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// The jewel popup opens on hero step 1 and closes on step 3, so it stays up behind step 2.
    /// </summary>
    public void OnClick_Hero_1()
    {
        m_UIHero_Page1.gameObject.SetActive(false);
        m_PageField.Tutorial_OpenJewelPOP();
        OnClick_Next_Term(0.2f);
    }

    public void OnClick_Hero_2()
    {
        m_UIHero_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    public void OnClick_Hero_3()
    {
        m_UIHero_Page3.gameObject.SetActive(false);
        m_PageField.Tutorial_CloseJewelPOP();
        OnClick_Next_Term(0.2f);
    }


    /// <summary>
    /// Same open, plain, close pattern as the hero steps, here with the mission popup.
    /// </summary>
    public void OnClick_Stage100_1()
    {
        m_UIStage100_Page1.gameObject.SetActive(false);
        m_PageField.Tutorial_OpenMissionPOP();
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Stage100_2()
    {
        m_UIStage100_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Stage100_3()
    {
        m_UIStage100_Page3.gameObject.SetActive(false);
        m_PageField.Tutorial_CloseMissionPOP();
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// Pet info opens on step 1 and closes on step 3, the same pattern as the hero steps.
    /// </summary>
    public void OnClick_Pet_1()
    {
        m_UIPet_Page1.gameObject.SetActive(false);
        m_PageField.Tutorial_OpenPetInfo();
        OnClick_Next_Term(0.2f);
    }

    public void OnClick_Pet_2()
    {
        m_UIPet_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Pet_3()
    {
        m_UIPet_Page3.gameObject.SetActive(false);
        m_PageField.Tutorial_ClosePetInfo();
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// Accessory view opens on step 1 with a 0.3 s wait and closes on step 2; step 3 calls
    /// Tutorial_Rescroll with a 0.1 s wait.
    /// </summary>
    public void OnClick_Reset_1()
    {
        m_UIReset_Page1.gameObject.SetActive(false);
        m_PageField.Tutorial_OpenAccesory();
        OnClick_Next_Term(0.3f);
    }


    public void OnClick_Reset_2()
    {
        m_UIReset_Page2.gameObject.SetActive(false);
        m_PageField.Tutorial_CloseAccesory();
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Reset_3()
    {
        m_UIReset_Page3.gameObject.SetActive(false);
        m_PageField.Tutorial_Rescroll();
        OnClick_Next_Term(0.1f);
    }

    /// <summary>
    /// Manager mission view opens on the first LAST step and closes on the second.
    /// </summary>
    public void OnClick_Last_1()
    {
        m_UILast_Page1.gameObject.SetActive(false);
        m_PageField.Tutorial_OpenManagerMission();
        OnClick_Next_Term(0.2f);
    }


    public void OnClick_Last_2()
    {
        m_UILast_Page2.gameObject.SetActive(false);
        m_PageField.Tutorial_CloseManagerMission();
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// Update also calls this once the glow has run more than 20 frames, so the first ending
    /// overlay closes itself without a click.
    /// </summary>
    public void OnClick_Ending_1()
    {
        m_UIEnding_Page1.gameObject.SetActive(false);
        m_UIEnding_Page1Effect.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// Each click swaps to the next label until the sixth is shown. Starting from text1, five
    /// clicks show text2 to text6, and the sixth click closes the overlay and advances.
    /// </summary>
    public void OnClick_Ending_2()
    {
        if (m_EndingText < 5)
        {
            for (int i = 0; i < m_UIEndingText.Length; i++)
            {
                m_UIEndingText[i].gameObject.SetActive(false);
            }
            m_EndingText++;
            m_UIEndingText[m_EndingText].gameObject.SetActive(true);
        }
        else
        {
            m_UIEnding_Page2.gameObject.SetActive(false);
            OnClick_Next_Term(0.2f);
        }
    }

    /// <summary>
    /// The manager refresh still runs before the next page: OnClick_Next_Term only starts a
    /// coroutine that first waits 0.2 s.
    /// </summary>
    public void OnClick_Ending_3()
    {
        m_UIEnding_Page3.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
        m_PageField.RefreshManager();
    }

    /// <summary>
    /// Dungeon steps make no game call; they only hide the overlay and advance.
    /// </summary>
    public void OnClick_Dungeon_1()
    {
        m_UIDungeon_Page1.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    public void OnClick_Dungeon_2()
    {
        m_UIDungeon_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    /// <summary>
    /// Update also reaches this once the father glow passes 20 frames; the manager refresh happens
    /// as the first overlay closes.
    /// </summary>
    public void OnClick_EndingFather_1()
    {
        m_UIEndingFather_Page1.gameObject.SetActive(false);
        m_UIEndingFather_Page1Effect.gameObject.SetActive(false);
        m_PageField.RefreshManager();
        OnClick_Next_Term(0.2f);
    }

    public void OnClick_EndingFather_2()
    {
        m_UIEndingFather_Page2.gameObject.SetActive(false);
        OnClick_Next_Term(0.2f);
    }

    //--------------------------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        // Counts from 1 up to 49 and wraps to 0 at 50, about 49 frames after Open set it.
        if (m_Timer > 0)
        {
            m_Timer++;
            if (m_Timer >= 50)
                m_Timer = 0;
        }

        // 이펙트
        if (m_UIEnding_Page1.gameObject.activeSelf && m_UIEnding_Page1Effect.gameObject.activeSelf)
        {
            // The glow runs only while both the first ending overlay and its effect are active,
            // which Max arranges on page 5.
            m_EffectTimer ++;
            // Over each 10 frames, alpha falls from 0.8 at step 0 to 0.6 at step 5, then rises
            // 0.64, 0.68, 0.72, 0.76 for steps 6 to 9 before returning to 0.8.
            int nCicle = m_EffectTimer % 10;

            if (nCicle <= 5)
            {
                m_UIEnding_Page1Effect.alpha = 0.8f - 0.04f * nCicle;
            }
            else
            {
                m_UIEnding_Page1Effect.alpha = 0.6f + 0.04f * (nCicle - 5);
            }

            // On frame 21 the overlay closes itself through OnClick_Ending_1, which hides the
            // effect and so stops this block.
            if (m_EffectTimer > 20)
            {
                OnClick_Ending_1();
            }
        }

        // Same pulse for the father ending, whose first overlay and effect Max shows on page 1; it
        // uses the same m_EffectTimer.
        if (m_UIEndingFather_Page1.gameObject.activeSelf && m_UIEndingFather_Page1Effect.gameObject.activeSelf)
        {
            m_EffectTimer ++;
            int nCicle = m_EffectTimer % 10;

            if (nCicle <= 5)
            {
                m_UIEndingFather_Page1Effect.alpha = 0.8f - 0.04f * nCicle;
            }
            else
            {
                m_UIEndingFather_Page1Effect.alpha = 0.6f + 0.04f * (nCicle - 5);
            }

            if (m_EffectTimer > 20)
            {
                OnClick_EndingFather_1();
            }
        }


        // 가이드라인
        UpdateGuidLine();

        // 다시하기 화면
        if (DEF.gBACKKEY == true)
        {
            // Consumes the flag: it opens the popup and clears DEF.gBACKKEY, so one raised flag
            // opens it once.
            m_UIGameOverPOP.Open();
            DEF.gBACKKEY = false;
        }

    }

    //--------------------------------------------------------------------------
    bool ShowText()
    {
        // Reading Max is more than a bound check. It also resets the focus pulse and switches
        // panels for the page about to show, using m_Page before the increment below.
        if (m_Page <= Max)
        {
            // 초기화
            m_TempStr.Remove(0, m_TempStr.Length);


            // 스토리 텍스트 맞추기
            if (m_Tutorial == Tutorial.STORY)
            {
                // A term is folder plus prefix plus page number; for example, SHOP page 13 becomes
                // story/tutorial/tutorial_shop_13.
                m_TempStr.Append("story/first/");
                m_TempStr.Append("story_");
            }
            else if (m_Tutorial == Tutorial.SHOP)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_shop_");
            }
            else if (m_Tutorial == Tutorial.HERO)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_hero_");
            }
            else if (m_Tutorial == Tutorial.PET)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_pet_");
            }
            else if (m_Tutorial == Tutorial.STAGE50)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_stage50_");
            }
            else if (m_Tutorial == Tutorial.DUNGEON)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_dungeon_");
            }
            else if (m_Tutorial == Tutorial.STAGE100)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_stage100_");
            }
            else if (m_Tutorial == Tutorial.RESET)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_reset_");
            }
            else if (m_Tutorial == Tutorial.LAST)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_last_");
            }
            else if (m_Tutorial == Tutorial.ENDING)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_ending_");

            }
            else if (m_Tutorial == Tutorial.ENDING_FATHER)
            {
                // This id uses no folder part, so its terms read tutorial_ending_father_1 and so
                // on.
                m_TempStr.Append("tutorial_ending_father_");

            }
            else if (m_Tutorial == Tutorial.ALERT_BANK)
            {
                m_TempStr.Append("story/tutorial/");
                m_TempStr.Append("tutorial_alert_bank_");

            }
            
            m_TempStr.Append(m_Page.ToString());

            // Disabling the text object before SetTerm and enabling it after means every page
            // starts with the text box visible, even if the previous page hid it through a
            // 'tutorial' description.
            m_UIText.gameObject.SetActive(false);
            m_UIText.SetTerm(m_TempStr.ToString());
            m_UIText.gameObject.SetActive(true);

            // ---------------------------------------------------------
            // 설명에 따라 대화 이미지 바꾸기
            if (LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()) != null)
            {
                // The term's Description field, not its translated text, selects the speaker. A
                // term with no data leaves the faces from the previous page in place.
                string NameText = LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()).Description;
                // 얼굴 이미지 바꾸기
                // 히어로 나올 때
                if (NameText.StartsWith("hero"))
                {
                    m_UIHeroFace.gameObject.SetActive(true);
                    m_UIManagerFace.gameObject.SetActive(false);
                    m_UIHeroFianlHead.gameObject.SetActive(false);
                    m_UIHeroFianlArmor.gameObject.SetActive(false);
                    m_UIFatherFace.gameObject.SetActive(false);
                }
                // 매니져가 나올 때
                else if (NameText.StartsWith("manager"))
                {
                    m_UIHeroFace.gameObject.SetActive(false);
                    m_UIManagerFace.gameObject.SetActive(true);
                    m_UIHeroFianlHead.gameObject.SetActive(false);
                    m_UIHeroFianlArmor.gameObject.SetActive(false);
                    m_UIFatherFace.gameObject.SetActive(false);

                    // The longer manager prefixes are tested inside this branch; any other manager
                    // description gets manager_hidden.
                    if (NameText.StartsWith("manager_angry"))
                    {
                        m_UIManagerFace.spriteName = "manager_angry";
                    }
                    else if (NameText.StartsWith("manager_open"))
                    {
                        m_UIManagerFace.spriteName = "manager_open";

                    }
                    else
                    {
                        m_UIManagerFace.spriteName = "manager_hidden";
                    }
                }
                // 엔딩에서 히어로만 나올 때
                else if (NameText.StartsWith("final_hero"))
                {
                    // Costume focus indices start at 0, so focus 0 gives icon_helmet_1.
                    // Overwriting m_TempStr here is harmless, because the term was already set
                    // above.
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("icon_helmet_");
                    m_TempStr.Append((DEF_COSTUME.getFocus(DEF_COSTUME.SORT.HELMET) + 1).ToString());
                    m_UIHeroFianlHead.spriteName = m_TempStr.ToString();

                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("icon_armor_");
                    m_TempStr.Append((DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR) + 1).ToString());
                    m_UIHeroFianlArmor.spriteName = m_TempStr.ToString();


                    m_UIHeroFace.gameObject.SetActive(false);
                    m_UIManagerFace.gameObject.SetActive(false);
                    m_UIHeroFianlHead.gameObject.SetActive(true);
                    m_UIHeroFianlArmor.gameObject.SetActive(true);
                    m_UIFatherFace.gameObject.SetActive(false);

                }
                // 엔딩에서 아버지가 나올 고
                else if (NameText.StartsWith("father"))
                {
                    m_UIHeroFace.gameObject.SetActive(false);
                    m_UIManagerFace.gameObject.SetActive(false);
                    m_UIHeroFianlHead.gameObject.SetActive(false);
                    m_UIHeroFianlArmor.gameObject.SetActive(false);
                    m_UIFatherFace.gameObject.SetActive(true);

                }
                // 튜토리얼
                else if (NameText.StartsWith("tutorial"))
                {
                    // A 'tutorial' description hides the whole text box, leaving only the overlay
                    // panel on screen.
                    m_UIText.gameObject.SetActive(false);
                }

            }            

            // Incremented even when the term has no data, so a term missing from the source still
            // uses up a page and the sequence never stalls.
            m_Page++;


            return true;
        }

        // Past the last page; both callers respond by running CloseTutorial.
        return false;
    }

    int Max
    {
        get
        {
            // 가이드라인용 초기화
            m_BTNewTimer = 0;


            // Each branch turns the 'back' panel on at every read and off only on overlay pages,
            // so dialogue pages always show it and overlay pages never do. The return value is the
            // last page: SHOP's 33 shows pages 1 to 33 and closes when page 34 is asked for.
            if (m_Tutorial == Tutorial.SHOP)
            {
                m_UIShopBack.gameObject.SetActive(true);
                if (m_Page == 13)
                {
                    m_UIShopBack.gameObject.SetActive(false);
                    m_UIShop_Page1.gameObject.SetActive(true);
                    // Shop page 13 also calls the intro screen's StartGame_AfterFirstStory.
                    m_Intro.StartGame_AfterFirstStory();
                }
                else if (m_Page == 17)
                {
                    m_UIShopBack.gameObject.SetActive(false);
                    m_UIShop_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 20)
                {
                    m_UIShopBack.gameObject.SetActive(false);
                    m_UIShop_Page3.gameObject.SetActive(true);
                }
                return 33;
            }
            else if (m_Tutorial == Tutorial.HERO)
            {
                m_UIHeroBack.gameObject.SetActive(true);
                if (m_Page == 10)
                {
                    m_UIHeroBack.gameObject.SetActive(false);
                    m_UIHero_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 12)
                {
                    m_UIHeroBack.gameObject.SetActive(false);
                    m_UIHero_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 15)
                {
                    m_UIHeroBack.gameObject.SetActive(false);
                    m_UIHero_Page3.gameObject.SetActive(true);
                }
                return 17;
            }
            else if (m_Tutorial == Tutorial.PET)
            {
                m_UIPetBack.gameObject.SetActive(true);
                if (m_Page == 5)
                {
                    m_UIPetBack.gameObject.SetActive(false);
                    m_UIPet_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 7)
                {
                    m_UIPetBack.gameObject.SetActive(false);
                    m_UIPet_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 11)
                {
                    m_UIPetBack.gameObject.SetActive(false);
                    m_UIPet_Page3.gameObject.SetActive(true);
                }
                else if (m_Page == 13)
                {
                    // Max is read once per page, so the 1,000,000,000 coins are granted once per
                    // run of the pet tutorial, when page 13 comes up.
                    DEF.PlusCoin(new ScottGarland.BigInteger(1000000000));
                }
                return 14;
            }
            else if (m_Tutorial == Tutorial.STAGE50)
            {
                // Pages 8 to 11 add one skill icon each, so all four are visible on page 11; page
                // 12 hides them together.
                if (m_Page == 8)
                {
                    m_UIStage50Skill1.gameObject.SetActive(true);
                }
                else if (m_Page == 9)
                {
                    m_UIStage50Skill2.gameObject.SetActive(true);
                }
                else if (m_Page == 10)
                {
                    m_UIStage50Skill3.gameObject.SetActive(true);
                }
                else if (m_Page == 11)
                {
                    m_UIStage50Skill4.gameObject.SetActive(true);
                }
                else if (m_Page == 12)
                {
                    m_UIStage50Skill1.gameObject.SetActive(false);
                    m_UIStage50Skill2.gameObject.SetActive(false);
                    m_UIStage50Skill3.gameObject.SetActive(false);
                    m_UIStage50Skill4.gameObject.SetActive(false);

                    // 실제 50스테이지를 클리어한것처럼 만들어준다
                    DEF.gHeroMonsterKillCount = 247;
                    // The kill count is written before AllDataRefresh so the refresh works from
                    // it.
                    DEF_Balancing.AllDataRefresh();
                }


                return 14;
            }
            else if (m_Tutorial == Tutorial.DUNGEON)
            {
                m_UIDungeonBack.gameObject.SetActive(true);
                if (m_Page == 18)
                {
                    m_UIDungeonBack.gameObject.SetActive(false);
                    m_UIDungeon_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 21)
                {
                    m_UIDungeonBack.gameObject.SetActive(false);
                    m_UIDungeon_Page2.gameObject.SetActive(true);
                }
                return 22;
            }
            else if (m_Tutorial == Tutorial.STAGE100)
            {
                m_UIStage100Back.gameObject.SetActive(true);
                if (m_Page == 8)
                {
                    m_UIStage100Back.gameObject.SetActive(false);
                    m_UIStage100_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 9)
                {
                    m_UIStage100Back.gameObject.SetActive(false);
                    m_UIStage100_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 11)
                {
                    m_UIStage100Back.gameObject.SetActive(false);
                    m_UIStage100_Page3.gameObject.SetActive(true);
                }

                // The skill icon checks form a separate if chain from the overlay checks, and only
                // pages 14 to 18 touch the icons.
                if (m_Page == 14)
                {
                    m_UIStage100Skill1.gameObject.SetActive(true);
                }
                else if (m_Page == 15)
                {
                    m_UIStage100Skill2.gameObject.SetActive(true);
                }
                else if (m_Page == 16)
                {
                    m_UIStage100Skill3.gameObject.SetActive(true);
                }
                else if (m_Page == 17)
                {
                    m_UIStage100Skill4.gameObject.SetActive(true);
                }
                else if (m_Page == 18)
                {
                    m_UIStage100Skill1.gameObject.SetActive(false);
                    m_UIStage100Skill2.gameObject.SetActive(false);
                    m_UIStage100Skill3.gameObject.SetActive(false);
                    m_UIStage100Skill4.gameObject.SetActive(false);
                }
                return 19;
            }
            else if (m_Tutorial == Tutorial.RESET)
            {
                m_UIResetBack.gameObject.SetActive(true);
                if (m_Page == 14)
                {
                    m_UIResetBack.gameObject.SetActive(false);
                    m_UIReset_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 16)
                {
                    m_UIResetBack.gameObject.SetActive(false);
                    m_UIReset_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 18)
                {
                    m_UIResetBack.gameObject.SetActive(false);
                    m_UIReset_Page3.gameObject.SetActive(true);
                }
                return 23;
            }
            else if (m_Tutorial == Tutorial.LAST)
            {
                m_UILastBack.gameObject.SetActive(true);
                if (m_Page == 7)
                {
                    m_UILastBack.gameObject.SetActive(false);
                    m_UILast_Page1.gameObject.SetActive(true);
                }
                else if (m_Page == 8)
                {
                    m_UILastBack.gameObject.SetActive(false);
                    m_UILast_Page2.gameObject.SetActive(true);
                }
                return 25;
            }
            else if (m_Tutorial == Tutorial.ENDING)
            {
                // Page 5 also turns on the glow that Update animates and auto-closes. Page 23 is
                // both the third overlay page and the last page.
                m_UIEndingBack.gameObject.SetActive(true);
                if (m_Page == 5)
                {
                    m_UIEndingBack.gameObject.SetActive(false);
                    m_UIEnding_Page1.gameObject.SetActive(true);
                    m_UIEnding_Page1Effect.gameObject.SetActive(true);
                }
                else if (m_Page == 14)
                {
                    m_UIEndingBack.gameObject.SetActive(false);
                    m_UIEnding_Page2.gameObject.SetActive(true);
                }
                else if (m_Page == 23)
                {
                    m_UIEndingBack.gameObject.SetActive(false);
                    m_UIEnding_Page3.gameObject.SetActive(true);
                }
                return 23;
            }
            else if (m_Tutorial == Tutorial.ENDING_FATHER)
            {
                m_UIEndingBackFather.gameObject.SetActive(true);
                // The father ending starts with its first overlay and glow on page 1, so its
                // 'back' panel first stays visible from page 2.
                if (m_Page == 1)
                {
                    m_UIEndingBackFather.gameObject.SetActive(false);
                    m_UIEndingFather_Page1.gameObject.SetActive(true);
                    m_UIEndingFather_Page1Effect.gameObject.SetActive(true);
                }
                else if (m_Page == 12)
                {
                    m_UIEndingBackFather.gameObject.SetActive(false);
                    m_UIEndingFather_Page2.gameObject.SetActive(true);
                }
                return 15;
            }
            else if (m_Tutorial == Tutorial.ALERT_BANK)
            {
                // ALERT_BANK shows 8 pages in the text box alone, with no back panel or overlay
                // steps.
                return 8;
            }
            

            // STORY and any id not listed above allow up to 100 pages.
            return 100;
        }
    }


    // ===============================================================================================  
    void UpdateGuidLine()
    {
        m_BTTimer++;

        // Every overlay page is passed each frame, and DrawFocusNew ignores inactive ones, so only
        // the overlay now on screen animates. The second argument says where its focus child sits:
        // 1 under a 'touch' child, 0 directly below the page.
        DrawFocusNew(m_UIShop_Page2, 1);
        DrawFocusNew(m_UIShop_Page3, 1);


        DrawFocusNew(m_UIHero_Page1, 1);

        DrawFocusNew(m_UIHero_Page2, 0);

        DrawFocusNew(m_UIHero_Page3, 1);

        // ------------------------------
        DrawFocusNew(m_UIPet_Page1, 0);

        DrawFocusNew(m_UIPet_Page2, 0);

        DrawFocusNew(m_UIPet_Page3, 1);

        // ------------------------------
        DrawFocusNew(m_UIDungeon_Page1, 1);
        DrawFocusNew(m_UIDungeon_Page2, 1);

        DrawFocusNew(m_UIStage100_Page1, 1);

        DrawFocusNew(m_UIStage100_Page2, 0);
        DrawFocusNew(m_UIStage100_Page3, 0);


        DrawFocusNew(m_UIReset_Page1, 1);
        DrawFocusNew(m_UIReset_Page2, 1);

        DrawFocusNew(m_UIReset_Page3, 0);


        DrawFocusNew(m_UILast_Page1, 1);

        DrawFocusNew(m_UILast_Page2, 0);

    }

    //--------------------------------------------------------------------------
    void DrawFocusNew(UISprite nImage, int nDepth)
    {
        if (nImage.gameObject.activeSelf)
        {
            // The counter advances once per active image per frame, so two active overlays at once
            // would run the pulse twice as fast.
            m_BTNewTimer++;

            // Frame 1 gives 2.1 - 0.115 = 1.985 and frame 9 gives 1.065. Frame 10 drops to 0.95
            // and frame 19 reaches 0.995. From frame 20 on the scale rests at 1: a shrink-in
            // followed by a slight ease back.
            float nWidth = 1f;
            if (m_BTNewTimer < 10)
                nWidth = 2.1f - (m_BTNewTimer * 0.115f);
            else if (m_BTNewTimer < 20)
                nWidth = 0.95f + (m_BTNewTimer - 10) * 0.005f;

            m_TempVec.Set(nWidth, nWidth, 0);
            
            if (nDepth == 0)
            {
                // The child is looked up every frame; a page without a 'focus' child yields null
                // here and throws when its transform is used.
                nImage.transform.Find("focus").transform.localScale = m_TempVec;
            }
            else
            {
                nImage.transform.Find("touch").Find("focus").transform.localScale = m_TempVec;
            }
        }
    }

    //--------------------------------------------------------------------------
    void CloseTutorial()
    {
        // Clearing m_Page is what lets the next Open call through.
        m_Page = 0;
        // These follow-ups key on DEF.gTutorial, which Open set to the id for every tutorial below
        // END_PLUS. ALERT_BANK leaves it unchanged, so for that popup these branches act on the
        // previously stored value.
        if (DEF.gTutorial == 1)
        {
            // Each branch sends the matching event number to the field and logs a first-time
            // event; the shop close additionally ends the shop tutorial on the field.
            m_PageField.EndShopTutorial();
            m_PageField.Tutorial_SetEvent(1);
            MyIgaw.Log_First("Tutorial_Shop");
        }
        else if (DEF.gTutorial == 2)
        {
            m_PageField.Tutorial_SetEvent(2);
            MyIgaw.Log_First("Tutorial_Hero");

        }
        else if (DEF.gTutorial == 3)
        {
            m_PageField.Tutorial_SetEvent(3);
            MyIgaw.Log_First("Tutorial_Pet");

        }
        else if (DEF.gTutorial == 4)
        {
            m_PageField.Tutorial_SetEvent(4);
            MyIgaw.Log_First("Tutorial_50Stage");
        }
        else if (DEF.gTutorial == 5)
        {
            m_PageField.Tutorial_SetEvent(5);
            MyIgaw.Log_First("Tutorial_Dungeon");

            // Closing the dungeon tutorial also resets the first dungeon through
            // DEF.Dungeon1_Reset.
            DEF.Dungeon1_Reset();
        }
        else if (DEF.gTutorial == 6)
        {
            m_PageField.Tutorial_SetEvent(6);
            MyIgaw.Log_First("Tutorial_100Stage");

            // 90 스테이지 이상 처음으로 리셋하는 튜토
            if (DEF.PetFieldCount < 2)
            {
                // A PetFieldCount of 0 or 1 gives talk box 1, 2 or more gives 2; the field
                // tutorial is refreshed after the value is set.
                DEF.gTutorialTalkBox = 1;
            } else
            {
                DEF.gTutorialTalkBox = 2;
            }

            m_PageField.RefreshFieldTutorial();
            
        }
        else if (DEF.gTutorial == 7)
        {
            m_PageField.Tutorial_SetEvent(7);
            MyIgaw.Log_First("Tutorial_Reset");
        }
        else if (DEF.gTutorial == 8)
        {
            m_PageField.Tutorial_SetEvent(8);
            MyIgaw.Log_First("Tutorial_Last_mission");

            // Closing the LAST tutorial also calls DEF.AccesoryADD(2).
            DEF.AccesoryADD(2);
        }
        else if (DEF.gTutorial == 9)
        {
            // The ending close only logs; it sends no field event.
            MyIgaw.Log_First("Tutorial_Ending");
        }


        // Deactivating the GameObject stops this component's Update and any ShowText_Button
        // coroutine still waiting.
        gameObject.SetActive(false);

        // 게임= 튜토리얼 저장
        if (m_Tutorial < Tutorial.END_PLUS)
        {
            // Adds END_PLUS to the stored id, so RESET 7 becomes 9007, which IsEnd(RESET)
            // recognises. The check uses m_Tutorial, so ALERT_BANK never changes the saved value.
            DEF.gTutorial += Tutorial.END_PLUS;
            DEF.SAVE();
            DEF.SAVE_DEVICE();
        }

    }
}
