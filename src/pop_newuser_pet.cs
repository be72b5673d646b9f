/*
 * Runs a pet package purchase window in which the player fills 2 or 5 pet slots, depending on the
 * chosen package, before buying. OnClick_Change cycles the shown pet, OnClick_Select appends it to
 * the static gSelectList, and Refresh redraws everything from that state. OnClick_BUY_Package
 * needs a full list; it locks selection through gBuyPackage and starts the purchase. The static
 * FinishBuy later reads gPackage and gSelectList to grant the pets and currencies. Init must run
 * before Open.
 */
using UnityEngine;
using System.Text;

public class pop_newuser_pet : MonoBehaviour
{
    /// <summary>
    /// Slot limit for the current package, either 2 or 5; Refresh rewrites it from gPackage.
    /// </summary>
    private int m_Max = 2;
    /// <summary>
    /// Picked pet sorts in pick order; -1 marks an empty slot.
    /// </summary>
    public static int [] gSelectList = new int[5];
    /// <summary>
    /// The pet sort currently shown, from 0 to 4.
    /// </summary>
    private int m_Sort = 0;
    /// <summary>
    /// Number of filled slots in gSelectList; the select handler stops it at m_Max.
    /// </summary>
    private int m_Count = 0;
    private UISprite [] m_ImageBuyPet = new UISprite[5];
    private UILabel [] m_ImageBuyPetStar = new UILabel[5];

    public enum PACKAGE
    {
        SMALL = 0,
        BIG = 1
    }

    public static PACKAGE gPackage = PACKAGE.BIG;

    private motion_pop m_Motion;
    private pop_event m_POPEvent;
    private pop m_POP;

    UISprite m_ButtonPackage1;
    UISprite m_ButtonPackage2;
   
    UISprite m_ImageFocusPet;
    UILabel m_TextFocusPetName;

    UILabel m_TextBuyCount;

    UIGrid m_GridBuyList;
    
    UILabel m_TextBonusSmall;
    UILabel m_TextBonusBig;

    /// <summary>
    /// Set from the purchase request until FinishBuy or OnClick_Cancel_Buy. While it is set, every
    /// selection handler returns early.
    /// </summary>
    public static bool gBuyPackage = false;
    GameObject m_UIPOPNetwork;
    Vector3 m_TempVec = new Vector3();
    StringBuilder m_TempStr = new StringBuilder();

    public void Open()
    {
        this.gameObject.SetActive(true);

        this.m_Motion.Play();

        // This must be cleared before the calls below, because they return early while it is set.
        // OnClick_Package_Big then clears the picks again and redraws.
        pop_newuser_pet.gBuyPackage = false;

        this.OnClick_Reset();
        this.OnClick_Package_Big();
    }
    public void OnClick_Close()
    {
        this.gameObject.SetActive(false);

        this.m_POPEvent.OnClick_Close();
    }
    public void OnClick_Select ()
    {
        if (gBuyPackage)
            return;

        // Appends the shown sort. Once the list is full, further clicks only redraw. The same sort
        // may be picked more than once.
        if(this.m_Count < this.m_Max)
        {
            gSelectList[this.m_Count] = this.m_Sort;
            this.m_Count++;
        }

        this.Refresh();
    }
    public void OnClick_Change()
    {
        if (gBuyPackage)
            return;

        this.m_Sort++;
        // Wraps 4 back to 0.
        this.m_Sort %= 5;

        this.Refresh();
    }
    public void OnClick_Reset()
    {
        if (gBuyPackage)
            return;

        this.m_Sort = 0;
        this.m_Count = 0;

        // All five entries are cleared even for the small package, so picks from a big selection
        // cannot remain.
        for (int i = 0; i < 5; i++)
        {
            gSelectList[i] = -1;
        }

        this.Refresh();
    }
    public void OnClick_BUY_Package()
    {
        // The list must be full (2 picks for SMALL, 5 for BIG); otherwise an alert is shown and no
        // purchase starts.
        if (gPackage == PACKAGE.SMALL)
        {
            if (this.m_Count < 2)
            {
                m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_PET));
                return;
            }
        }
        else
        {
            if (this.m_Count < 5)
            {
                m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_PET));
                return;
            }
        }
        // The lock and the network overlay go up before the request, so the selection cannot
        // change while the purchase is pending.
        gBuyPackage = true;
        m_UIPOPNetwork.gameObject.SetActive(true);

        if (gPackage == PACKAGE.SMALL)
        {
            MyIAP.GetInstance().BuyItem("blessing_pet_package_small", "blessing_pet_package_small");
        }
        else
        {
            MyIAP.GetInstance().BuyItem("blessing_pet_package_big", "blessing_pet_package_big");
        }
    }
    /// <summary>
    /// Static, so the purchase result can complete it without this window. It uses gPackage and
    /// gSelectList as they stood when the purchase began, because both are locked meanwhile.
    /// </summary>
    public static void FinishBuy()
    {
        gBuyPackage = false;

        if(gPackage == PACKAGE.SMALL)
        {
            // 구입 결과
            for(int i = 0; i < 2; i++)
            {
                // The pet id is (sort + 1) * 10 + 5: sort 0 gives 15 and sort 4 gives 55, matching
                // the pet_15 to pet_55 sprites set by spriteIcon.
                int nPet = (gSelectList[i] + 1) * 10 + 5;
                PetBuy(nPet);
            }

            DEF.UseCashIAP(20000); // 증표얻은만큼 차감해준다
            DEF.UseSoulIAP(10000); // 증표얻은만큼 차감해준다
            DEF.UseRubyIAP(1000); // 증표얻은만큼 차감해준다
        }
        else if(gPackage == PACKAGE.BIG)
        {
            for (int i = 0; i < 5; i++)
            {
                int nPet = (gSelectList[i] + 1) * 10 + 5;
                PetBuy(nPet);
            }

            DEF.UseCashIAP(50000); // 증표얻은만큼 차감해준다
            DEF.UseSoulIAP(25000); // 증표얻은만큼 차감해준다
            DEF.UseRubyIAP(5000); // 증표얻은만큼 차감해준다
        }

        DEF.SAVE();
        DEF.SAVE_DEVICE();

        GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_BUY_FINISH));
    }

    /// <summary>
    /// Puts the pet in the first gPetList slot whose Index is negative, then sets its DPS through
    /// DEF_Balancing_Pet. If no slot is free, the pet is not added.
    /// </summary>
    public static void PetBuy(int nPet)
    {
        for (int i = 0; i < DEF.gPetList.Length; i++)
        {
            if (DEF.gPetList[i].Index < 0)
            {
                DEF.PetGet(i, nPet);
                DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
                break;
            }
        }
    }

    public void OnClick_Package_Small()
    {
        if (gBuyPackage)
            return;

        gPackage = PACKAGE.SMALL;
        // Switching package clears the picks, so a list is never carried over between sizes.
        this.OnClick_Reset();
        this.Refresh();
    }
    public void OnClick_Package_Big()
    {
        if (gBuyPackage)
            return;

        gPackage = PACKAGE.BIG;
        this.OnClick_Reset();
        this.Refresh();
    }

    /// <summary>
    /// Redraws the package buttons, the shown pet, the counter and the slot icons from gPackage,
    /// m_Sort, m_Count and gSelectList.
    /// </summary>
    private void Refresh()
    {
        // 선택된 버튼 세팅
        if (gPackage == PACKAGE.SMALL)
        {
            // Setting m_Max here keeps the counter and the number of visible slots in step with
            // the package.
            this.m_Max = 2;
            this.m_ButtonPackage1.spriteName = "button3";
            this.m_ButtonPackage2.spriteName = "button1_off";

            this.m_TextBonusSmall.gameObject.SetActive(true);
            this.m_TextBonusBig.gameObject.SetActive(false);

            this.m_TempVec.Set(-175, -159, 0);
            this.m_GridBuyList.transform.localPosition = this.m_TempVec;
        }
        else
        {
            this.m_Max = 5;
            this.m_ButtonPackage1.spriteName = "button1_off";
            this.m_ButtonPackage2.spriteName = "button3";

            this.m_TextBonusSmall.gameObject.SetActive(false);
            this.m_TextBonusBig.gameObject.SetActive(true);

            this.m_TempVec.Set(-265, -159, 0);
            this.m_GridBuyList.transform.localPosition = this.m_TempVec;
        }

        // 정렬 세팅
        this.spriteIcon(this.m_ImageFocusPet, this.m_Sort);
        // Sort order does not follow PET_NAME order: sorts 0, 1 and 2 use names 2, 1 and 0 and
        // colour keys 30, 20 and 10, while sorts 3 and 4 map straight to 3 and 4.
        switch (this.m_Sort)
        {
            case 0: this.m_TextFocusPetName.color = DEF.getSkillSortTextColor(30); this.m_TextFocusPetName.text = GLOBAL.PET_NAME[2]; break;
            case 1: this.m_TextFocusPetName.color = DEF.getSkillSortTextColor(20); this.m_TextFocusPetName.text = GLOBAL.PET_NAME[1]; break;
            case 2: this.m_TextFocusPetName.color = DEF.getSkillSortTextColor(10); this.m_TextFocusPetName.text = GLOBAL.PET_NAME[0]; break;
            case 3: this.m_TextFocusPetName.color = DEF.getSkillSortTextColor(40); this.m_TextFocusPetName.text = GLOBAL.PET_NAME[3]; break;
            case 4: this.m_TextFocusPetName.color = DEF.getSkillSortTextColor(50); this.m_TextFocusPetName.text = GLOBAL.PET_NAME[4]; break;
        }

        // 현재 상태 표시
        this.m_TempStr.Remove(0, this.m_TempStr.Length);
        // The counter reads, for example, ( 1 / 5 ).
        this.m_TempStr.Append("( ");
        this.m_TempStr.Append(this.m_Count.ToString());
        this.m_TempStr.Append(" / ");
        this.m_TempStr.Append(this.m_Max.ToString());
        this.m_TempStr.Append(" )");
        this.m_TextBuyCount.text = this.m_TempStr.ToString();

        // 구매 목록
        for(int i = 0; i < this.m_ImageBuyPet.Length; i++)
        {
            // 최대 갯수 만큼만 표시
            if(i >= this.m_Max)
            {
                // Slots beyond m_Max are hidden; for the small package that is slots 2 to 4.
                this.m_ImageBuyPet[i].gameObject.SetActive(false);
            }
            else
            {
                this.m_ImageBuyPet[i].gameObject.SetActive(true);

                // A filled slot shows the picked pet in full colour with its star. An empty slot
                // shows pet i's icon in black, without the star.
                if (gSelectList[i] >= 0)
                {
                    this.spriteIcon(this.m_ImageBuyPet[i], gSelectList[i]);
                    this.m_ImageBuyPet[i].color = UG.COLOR(255, 255, 255);
                    this.m_ImageBuyPetStar[i].gameObject.SetActive(true);
                }
                else
                {
                    this.spriteIcon(this.m_ImageBuyPet[i], i);
                    this.m_ImageBuyPet[i].color = UG.COLOR(0, 0, 0);
                    this.m_ImageBuyPetStar[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Maps sorts 0 to 4 to sprite names; any other value leaves the sprite unchanged.
    /// </summary>
    private void spriteIcon(UISprite nIcon, int nIndex)
    {
        switch (nIndex)
        {
            case 0: nIcon.spriteName = "pet_15"; break;
            case 1: nIcon.spriteName = "pet_25"; break;
            case 2: nIcon.spriteName = "pet_35"; break;
            case 3: nIcon.spriteName = "pet_45"; break;
            case 4: nIcon.spriteName = "pet_55"; break;
        }
    }

    public void OnClick_Cancel_Buy()
    {
        // Unlocks selection and hides the overlay; the picks are kept.
        gBuyPackage = false;
        m_UIPOPNetwork.gameObject.SetActive(false);
    }

    /// <summary>
    /// Stores the alert popup, the parent event window and every widget. The slot icons are found
    /// by the names pet_1 to pet_5 under Grid_Pet.
    /// </summary>
    public void Init(pop_event nPOPEvent)
    {
        this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        this.m_POPEvent = nPOPEvent;

        this.m_Motion = this.transform.GetComponent<motion_pop>();

        this.m_ButtonPackage1 = this.transform.Find("button_package_1").GetComponent<UISprite>();
        this.m_ButtonPackage2 = this.transform.Find("button_package_2").GetComponent<UISprite>();

        this.m_ImageFocusPet = this.transform.Find("pet").Find("icon").GetComponent<UISprite>();
        this.m_TextFocusPetName = this.transform.Find("pet").Find("name").GetComponent<UILabel>();

        this.m_TextBuyCount = this.transform.Find("title_buy").GetComponent<UILabel>();
        this.m_GridBuyList = this.transform.Find("title_buy").Find("Grid_Pet").GetComponent<UIGrid>();

        for(int i = 0; i < this.m_ImageBuyPet.Length; i++)
        {
            this.m_TempStr.Remove(0, this.m_TempStr.Length);
            this.m_TempStr.Append("pet_");
            this.m_TempStr.Append(i + 1);

            this.m_ImageBuyPet[i] = this.transform.Find("title_buy").Find("Grid_Pet").Find(this.m_TempStr.ToString()).GetComponent<UISprite>();
            this.m_ImageBuyPetStar[i] = this.m_ImageBuyPet[i].transform.Find("star").GetComponent<UILabel>();

        }

        this.m_TextBonusSmall = this.transform.Find("title_bonus_small").GetComponent<UILabel>();
        this.m_TextBonusBig = this.transform.Find("title_bonus_big").GetComponent<UILabel>();

        this.m_UIPOPNetwork = this.transform.Find("network").gameObject;
    }
}
