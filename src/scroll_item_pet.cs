/*
 * Drives one row of the pet list. It binds to the m_Index-th owned pet, shows its attack, level-up
 * cost and skill state, and handles level-up, skill unlock and slot purchase. Init must run first
 * to find every widget. RefreshInfo then picks the pet from DEF.gPetList, or turns the row into a
 * slot-open button, an empty placeholder or a hidden row. RefreshShowInfo recomputes the costs
 * that Update reads every frame to swap and dim buttons. Slot purchases go through the shared
 * pop_confirm, polled in Confirm. Pets whose Sort times 10 is 60 or 70 use skill_button_else
 * instead of coin upgrades.
 */
using System;
using System.Collections;
using ScottGarland;
using UnityEngine;

public class scroll_item_pet : MonoBehaviour
{
    private const int SKILL_OPEN_VALUE = 3;

    /// <summary>
    /// Position of this row among owned pets with Index &gt;= 0 and State == 0; it is also compared
    /// with DEF.gPetMaxCount as a slot number.
    /// </summary>
    private int m_Index;

    /// <summary>
    /// Frame counter for the flash in UpEffect; 0 is idle and 1 starts it.
    /// </summary>
    private int m_UPEffect;

    private pop m_POP;

    private page_pet m_PagePet;

    private pet_icon m_UIIcon;

    private pet_skill_icon m_UIPetSkillIcon;

    private UILabel m_UIDPS;

    private UILabel m_UIUPGold;

    private UILabel m_UIOpenGoldCount;

    private UISprite m_UIOpenGold;

    private UILabel m_UIOpenEmbleCount;

    private UISprite m_UIOpenEmble;

    private UILabel m_UISkillOpen;

    private UISprite m_UIEffect;

    private UILabel m_UIEmpty;

    private UILabel m_UISkillSort;

    private UISprite m_UIUPButton;

    private UISprite m_UISkillButton;

    private UISprite m_UISkillButtonElse;

    private pop_confirm m_POPConfirm;

    /// <summary>
    /// Pet bound by RefreshInfo, or null when the row is a placeholder; Update hides every upgrade
    /// control when it is null.
    /// </summary>
    private struct_save_pet m_Pet;

    private int m_MoveEffect;

    private Vector3 m_TempVec;

    /// <summary>
    /// Next level's price, cached by RefreshShowInfo and compared with DEF.Coin in LevelUP and
    /// Update.
    /// </summary>
    private BigInteger m_LevelUpCoin;

    /// <summary>
    /// Set together with m_LevelUpCoin in RefreshShowInfo, at three times its value.
    /// </summary>
    private BigInteger m_SkillOpenCoin;

    /// <summary>
    /// Raised by either slot-open button and cleared by Confirm on OK or cancel.
    /// </summary>
    private bool m_WaitConfirm;

    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    public void OnClick_Open_Skill()
    {
        // The empty placeholder has no pet, so no skill popup is opened for it.
        if (this.m_UIEmpty.gameObject.activeSelf)
        {
            return;
        }
        this.m_PagePet.OpenSkillPOP(this.m_Pet, false);
    }

    public void OnClick_OpenSlot()
    {
        this.m_UIOpenGold.GetComponent<motion_button>().Play();
        // Prices one more pet slot in gold; the slot itself is added later, in Confirm.
        this.m_POPConfirm.Open(DEF_Balancing_Pet.getPetSlotOpenGold, pop_confirm.ICON.SOUL);
        this.m_WaitConfirm = true;
    }

    public void OnClick_OpenSlot_Emble()
    {
        this.m_UIOpenEmble.GetComponent<motion_button>().Play();
        // Same flow as OnClick_OpenSlot with the emblem price and icon; Confirm handles both
        // outcomes identically.
        this.m_POPConfirm.Open(DEF_Balancing_Pet.getPetSlotOpenEmble, pop_confirm.ICON.EMBLE);
        this.m_WaitConfirm = true;
    }

    public void OnClick_SkillOpen()
    {
        // Checked against the cached unlock price; with too few coins the click does nothing.
        if (DEF.Coin >= this.m_SkillOpenCoin)
        {
            DEF_EVENT.DoEvent(3);
            DEF.MinusCoin(this.m_SkillOpenCoin);
            this.m_Pet.SkillUP();
            bool flag = false;
            // The shared RootInit.PET_FAST_UP is reset to 0 after every coin skill unlock.
            RootInit.PET_FAST_UP = 0;
            // Below skill 7 the next tier exists at Skill + 1 in DEF.SKILL_PLUS and
            // DEF.SKILL_LEVEL, so it can be checked for a free level jump.
            if (this.m_Pet.Skill < 7)
            {
                int num = DEF.SKILL_PLUS[this.m_Pet.Skill + 1];
                int num2 = DEF.SKILL_LEVEL[this.m_Pet.Skill + 1];
                // If Plus already meets the next tier's requirement, the pet is levelled to that
                // tier's level without spending coins. A tier level of 50 from level 40 runs ten
                // LevelUP calls; a difference of zero or less runs none.
                if (this.m_Pet.Plus >= num)
                {
                    flag = true;
                    int num3 = num2 - this.m_Pet.Level;
                    DEF.DEBUG("################# Level Jump : " + num3);
                    for (int i = 0; i < num3; i++)
                    {
                        this.m_Pet.LevelUP();
                        DEF_Balancing_Pet.setPet_DPS(this.m_Pet);
                    }
                    this.RefreshShowInfo();
                }
            }
            DEF.SAVE();
            this.m_UPEffect = 1;
            this.m_PagePet.ItemRefresh();
            // Without a jump, the skill button plays its animation and the coroutine hides it,
            // which hands the row back to the level-up button.
            if (!flag)
            {
                this.m_UISkillButton.GetComponent<motion_button>().Play();
                base.StartCoroutine(this.OnClick_SkillOpen_Button());
            }
        }
    }

    public void OnClick_SkillOpen_Else()
    {
        // Sort-6 pets unlock skills for free whenever IsPetSort6SkillOpen allows the next skill
        // number.
        if (this.m_Pet.Sort * 10 == 60)
        {
            int num = this.m_Pet.Skill + 1;
            if (DEF_Balancing_Pet.IsPetSort6SkillOpen(num))
            {
                this.m_Pet.SkillUP();
                // Computed after SkillUP, so the pet is levelled up to the level of its new skill.
                int num2 = DEF.SKILL_LEVEL[this.m_Pet.Skill] - this.m_Pet.Level;
                for (int i = 0; i < num2; i++)
                {
                    this.m_Pet.LevelUP();
                    DEF_Balancing_Pet.setPet_DPS(this.m_Pet);
                }
                // The Plus jump is granted only when the best stage reached is at or past the
                // stage the balancing table gives for this skill.
                if (DEF_Balancing_Pet.IsPetSort6SkillDoubleByStage(this.m_Pet.Skill) <= DEF.gNewBestStage)
                {
                    this.m_Pet.PlusJump(DEF.SKILL_PLUS[this.m_Pet.Skill]);
                }
                DEF.SAVE();
                this.m_UPEffect = 1;
                this.m_PagePet.ItemRefresh();
                this.m_UISkillButtonElse.GetComponent<motion_button>().Play();
                return;
            }
        }
        else
        {
            // Sort-7 pets take the same steps, gated by IsPetSort7SkillOpen, and their Plus jump
            // depends on the super-combine count instead of the stage.
            if (this.m_Pet.Sort * 10 == 70)
            {
                int num3 = this.m_Pet.Skill + 1;
                if (DEF_Balancing_Pet.IsPetSort7SkillOpen(num3))
                {
                    this.m_Pet.SkillUP();
                    int num4 = DEF.SKILL_LEVEL[this.m_Pet.Skill] - this.m_Pet.Level;
                    for (int j = 0; j < num4; j++)
                    {
                        this.m_Pet.LevelUP();
                        DEF_Balancing_Pet.setPet_DPS(this.m_Pet);
                    }
                    if (DEF_Balancing_Pet.IsPetSort7SkillDoubleByCombine(this.m_Pet.Skill) <= DEF_Balancing_Pet.getSuperCombineCount)
                    {
                        this.m_Pet.PlusJump(DEF.SKILL_PLUS[this.m_Pet.Skill]);
                    }
                    DEF.SAVE();
                    this.m_UPEffect = 1;
                    this.m_PagePet.ItemRefresh();
                    this.m_UISkillButtonElse.GetComponent<motion_button>().Play();
                }
            }
        }
    }

    private IEnumerator OnClick_SkillOpen_Button()
    {
        // The delay lets the press animation play before the skill button and its price label are
        // hidden.
        yield return new WaitForSeconds(0.15f);
        this.m_UIUPButton.GetComponent<motion_button>().Play();
        this.m_UISkillOpen.gameObject.SetActive(false);
        this.m_UISkillButton.gameObject.SetActive(false);
        yield return null;
        yield break;
    }

    public bool Auto_LevelUP(int nPressCount)
    {
        // Levels per call grow with the press count, capped at 12: a press count of 3 gives 4
        // levels and 20 gives 12.
        int num = nPressCount + 1;
        num = ((num <= 12) ? num : 12);
        for (int i = 0; i < num; i++)
        {
            // Stops at the first failure, such as coins running out or a skill tier being reached,
            // and returns false.
            if (!this.LevelUP())
            {
                return false;
            }
        }
        return true;
    }

    public void OnClick_LevelUP()
    {
        this.LevelUP();
        // Each tap saves; Auto_LevelUP does not save on its own.
        DEF.SAVE();
    }

    private bool LevelUP()
    {
        // Blocked while the skill button shows, so a pet at a skill threshold must unlock that
        // skill before it gains more levels.
        if (DEF.Coin >= this.m_LevelUpCoin && !this.m_UISkillButton.gameObject.activeSelf)
        {
            DEF.MinusCoin(this.m_LevelUpCoin);
            this.m_Pet.LevelUP();
            DEF_Balancing_Pet.setPet_DPS(this.m_Pet);
            this.m_UPEffect = 1;
            // Returns RefreshShowInfo's result, so false also means this level reached a skill
            // threshold.
            return this.RefreshShowInfo();
        }
        return false;
    }

    public bool RefreshInfo()
    {
        // Rows at or past DEF.MAX_PET_SHOW are hidden and report false.
        if (this.m_Index >= DEF.MAX_PET_SHOW)
        {
            base.gameObject.SetActive(false);
            return false;
        }
        base.gameObject.SetActive(true);
        base.gameObject.name = this.m_Index.ToString();
        // Every widget is reset to the pet layout before the code decides which case applies.
        this.m_UIEmpty.gameObject.SetActive(false);
        this.m_UISkillSort.gameObject.SetActive(true);
        this.m_UIPetSkillIcon.gameObject.SetActive(true);
        this.m_UISkillOpen.gameObject.SetActive(true);
        this.m_UISkillButton.gameObject.SetActive(true);
        this.m_UIDPS.gameObject.SetActive(true);
        this.m_UIIcon.gameObject.SetActive(true);
        int num = 0;
        this.m_Pet = null;
        // Takes the m_Index-th entry with Index >= 0 and State == 0, skipping all others; m_Index
        // 2 takes the third such entry.
        for (int i = 0; i < DEF.gPetList.Length; i++)
        {
            if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0)
            {
                if (this.m_Index == num)
                {
                    this.m_Pet = DEF.gPetList[i];
                    break;
                }
                num++;
            }
        }
        if (this.m_Pet != null)
        {
            this.m_UIOpenGold.gameObject.SetActive(false);
            this.m_UIOpenEmble.gameObject.SetActive(false);
            this.m_UIPetSkillIcon.InitData(this.m_Pet);
            int num2 = this.m_UIPetSkillIcon.RefreshData(this.m_Pet, false);
            int sKILL_SORT = Datamanager.getPetInfo(this.m_Pet.Index).SKILL_SORT;
            this.m_UISkillSort.text = DEF.getSkillSortText(sKILL_SORT);
            this.m_UISkillSort.color = DEF.getSkillSortTextColor(sKILL_SORT);
            // Sort-6 and sort-7 pets get the alternate skill button, labelled with the next skill
            // number out of 8; Skill 0 shows "1 / 8".
            if (this.m_Pet.Sort * 10 == 60 || this.m_Pet.Sort * 10 == 70)
            {
                this.m_UISkillButtonElse.gameObject.SetActive(true);
            }
            if (this.m_UISkillButtonElse.gameObject.activeSelf)
            {
                this.m_TempStr.Remove(0, this.m_TempStr.Length);
                this.m_TempStr.Append((this.m_Pet.Skill + 1).ToString());
                this.m_TempStr.Append(" / 8");
                this.m_UISkillButtonElse.transform.Find("text").GetComponent<UILabel>().text = this.m_TempStr.ToString();
            }
            // A bound pet that is waiting on a skill unlock makes this return false.
            return this.RefreshShowInfo();
        }
        int num3 = 0;
        int j = 0;
        // No pet matches this index, so the owned pets are counted to choose between the slot-open
        // button, an empty slot and a hidden row.
        while (j < DEF.gPetList.Length)
        {
            if (DEF.gPetList[j].Index >= 0 && DEF.gPetList[j].State == 0)
            {
                num3++;
            }
            j++;
        }
        this.m_UIOpenGold.gameObject.SetActive(false);
        this.m_UIOpenEmble.gameObject.SetActive(false);
        // When every slot holds a pet, the row just past the last slot becomes the slot-open
        // button. It is named "z", its price labels are filled, and every pet widget is hidden.
        if (num3 == DEF.gPetMaxCount && this.m_Index == DEF.gPetMaxCount)
        {
            this.m_UIOpenGold.gameObject.SetActive(true);
            base.gameObject.name = "z";
            this.m_UIOpenGoldCount.text = DEF_Balancing_Pet.getPetSlotOpenGold.ToString();
            this.m_UIOpenEmbleCount.text = DEF_String.ShowShort(DEF_Balancing_Pet.getPetSlotOpenEmble.ToString());
            this.m_UISkillSort.gameObject.SetActive(false);
            this.m_UIUPButton.gameObject.SetActive(false);
            this.m_UIPetSkillIcon.gameObject.SetActive(false);
            this.m_UISkillOpen.gameObject.SetActive(false);
            this.m_UISkillButton.gameObject.SetActive(false);
            this.m_UISkillButtonElse.gameObject.SetActive(false);
            this.m_UIDPS.gameObject.SetActive(false);
            this.m_UIIcon.gameObject.SetActive(false);
        }
        else
        {
            // Other indices below the slot limit are free slots and show the empty placeholder;
            // indices beyond the limit are hidden.
            if (DEF.gPetMaxCount > this.m_Index)
            {
                this.m_UIEmpty.gameObject.SetActive(true);
                this.m_UISkillSort.gameObject.SetActive(false);
                this.m_UIUPButton.gameObject.SetActive(false);
                this.m_UIPetSkillIcon.gameObject.SetActive(false);
                this.m_UISkillOpen.gameObject.SetActive(false);
                this.m_UISkillButton.gameObject.SetActive(false);
                this.m_UISkillButtonElse.gameObject.SetActive(false);
                this.m_UIDPS.gameObject.SetActive(false);
                this.m_UIIcon.gameObject.SetActive(false);
            }
            else
            {
                base.gameObject.SetActive(false);
            }
        }
        return true;
    }

    private bool RefreshShowInfo()
    {
        this.m_UIIcon.Refresh(this.m_Pet, pet_icon.SHOW.PET_HAVE_LIST);
        int sKILL_SORT = Datamanager.getPetInfo(this.m_Pet.Index).SKILL_SORT;
        // The skill icon's RefreshData result is used as an index into DEF.SKILL_LEVEL, and only
        // values from 0 to 7 are accepted below.
        int num = this.m_UIPetSkillIcon.RefreshData(this.m_Pet, false);
        this.m_TempStr.Remove(0, this.m_TempStr.Length);
        this.m_TempStr.Append("ATT ");
        this.m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Pet.getPet_ATT(this.m_Pet).ToString()));
        this.m_UIDPS.text = this.m_TempStr.ToString();
        this.m_LevelUpCoin = DEF_Balancing_Pet.getPet_LevelUpGold(this.m_Pet);
        // A level-up price of 1,000 makes the skill unlock cost 3,000.
        this.m_SkillOpenCoin = this.m_LevelUpCoin * 3;
        this.m_UIUPGold.text = DEF_String.ShowShort(this.m_LevelUpCoin.ToString());
        this.m_UISkillOpen.text = DEF_String.ShowShort(this.m_SkillOpenCoin.ToString());
        // Hidden by default; shown again only when the pet sits exactly at the level of a skill it
        // has not yet unlocked.
        this.m_UISkillOpen.gameObject.SetActive(false);
        this.m_UISkillButton.gameObject.SetActive(false);
        // Returning false here is what stops LevelUP and Auto_LevelUP at a skill threshold.
        if (num >= 0 && num < 8 && this.m_Pet.Level == DEF.SKILL_LEVEL[num] && num > this.m_Pet.Skill)
        {
            this.m_UISkillOpen.gameObject.SetActive(true);
            this.m_UISkillButton.gameObject.SetActive(true);
            return false;
        }
        return true;
    }

    public void MoveEffect()
    {
        // Arms the slide counter read by UpdateMoveEffect.
        this.m_MoveEffect = 1;
    }

    public void Init(int nIndex)
    {
        this.m_Index = nIndex;
        this.m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        // The confirm popup belongs to page_pet, so slot purchases from every row share one
        // instance.
        this.m_POPConfirm = this.m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();
        this.m_UIIcon = base.transform.Find("pet_show").GetComponent<pet_icon>();
        this.m_UIPetSkillIcon = base.transform.Find("pet_skill_icon").GetComponent<pet_skill_icon>();
        this.m_UIDPS = base.transform.Find("attck_state").GetComponent<UILabel>();
        this.m_UIOpenGold = base.transform.Find("button_open").GetComponent<UISprite>();
        this.m_UIOpenEmble = base.transform.Find("button_open_emble").GetComponent<UISprite>();
        this.m_UIUPButton = base.transform.Find("up_button").GetComponent<UISprite>();
        this.m_UIUPGold = this.m_UIUPButton.transform.Find("up_coin").GetComponent<UILabel>();
        this.m_UISkillButton = base.transform.Find("skill_button").GetComponent<UISprite>();
        this.m_UISkillOpen = this.m_UISkillButton.transform.Find("skill_coin").GetComponent<UILabel>();
        this.m_UISkillButtonElse = base.transform.Find("skill_button_else").GetComponent<UISprite>();
        this.m_UIOpenGoldCount = this.m_UIOpenGold.transform.Find("count").GetComponent<UILabel>();
        this.m_UIOpenEmbleCount = this.m_UIOpenEmble.transform.Find("count").GetComponent<UILabel>();
        this.m_UIEffect = base.transform.Find("effect").GetComponent<UISprite>();
        this.m_UIEmpty = base.transform.Find("empty").GetComponent<UILabel>();
        // The sort label is a child of the pet icon, not of this row.
        this.m_UISkillSort = this.m_UIIcon.transform.Find("sort").GetComponent<UILabel>();
        this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        // Called last so the skill icon is ready before RefreshInfo calls InitData and RefreshData
        // on it.
        this.m_UIPetSkillIcon.Init();
    }

    private void Update()
    {
        // Every frame this polls the slot purchase, advances the flash, and matches button
        // visibility and opacity to the pet and to DEF.Coin.
        this.Confirm();
        this.UpEffect();
        if (this.m_Pet != null)
        {
            // Sort-6 and sort-7 pets use only the alternate button, so the coin controls are
            // hidden and the rest of the update is skipped.
            if (this.m_Pet.Sort * 10 == 60 || this.m_Pet.Sort * 10 == 70)
            {
                if (!this.m_UISkillButtonElse.gameObject.activeSelf)
                {
                    this.m_UISkillButtonElse.gameObject.SetActive(true);
                }
                if (this.m_UIUPGold.gameObject.activeSelf)
                {
                    this.m_UIUPGold.gameObject.SetActive(false);
                }
                if (this.m_UISkillButton.gameObject.activeSelf)
                {
                    this.m_UISkillButton.gameObject.SetActive(false);
                }
                if (this.m_UIUPButton.gameObject.activeSelf)
                {
                    this.m_UIUPButton.gameObject.SetActive(false);
                }                
                return;
            }
            // Each SetActive and alpha write is guarded, so nothing is written when the state
            // already matches.
            if (this.m_UISkillButtonElse.gameObject.activeSelf)
            {
                this.m_UISkillButtonElse.gameObject.SetActive(false);
            }
            // An active skill price label marks a pet at a skill threshold. The level-up button
            // then gives way to the skill button, which is dimmed to 0.2 while coins fall short.
            if (this.m_UISkillOpen.gameObject.activeSelf)
            {
                if (this.m_UIUPGold.gameObject.activeSelf)
                {
                    this.m_UIUPGold.gameObject.SetActive(false);
                }
                if (this.m_UIUPButton.gameObject.activeSelf)
                {
                    this.m_UIUPButton.gameObject.SetActive(false);
                }
                if (this.m_SkillOpenCoin > DEF.Coin)
                {
                    if (this.m_UISkillButton.alpha > 0.2f)
                    {
                        this.m_UISkillButton.alpha = 0.2f;
                    }
                }
                else
                {
                    if (this.m_UISkillButton.alpha < 1f)
                    {
                        this.m_UISkillButton.alpha = 1f;
                    }
                }
            }
            else
            {
                // Otherwise the level-up button is shown, dimmed to 0.2 while its price exceeds
                // DEF.Coin.
                if (!this.m_UIUPGold.gameObject.activeSelf)
                {
                    this.m_UIUPGold.gameObject.SetActive(true);
                }
                if (!this.m_UIUPButton.gameObject.activeSelf)
                {
                    this.m_UIUPButton.gameObject.SetActive(true);
                }
                if (this.m_LevelUpCoin > DEF.Coin)
                {
                    if (this.m_UIUPButton.alpha > 0.2f)
                    {
                        this.m_UIUPButton.alpha = 0.2f;
                    }
                }
                else
                {
                    if (this.m_UIUPButton.alpha < 1f)
                    {
                        this.m_UIUPButton.alpha = 1f;
                    }
                }
            }
        }
        else
        {
            // Placeholder rows have no pet, so all upgrade controls stay hidden.
            if (this.m_UIUPGold.gameObject.activeSelf)
            {
                this.m_UIUPGold.gameObject.SetActive(false);
            }
            if (this.m_UIUPButton.gameObject.activeSelf)
            {
                this.m_UIUPButton.gameObject.SetActive(false);
            }
            if (this.m_UISkillOpen.gameObject.activeSelf)
            {
                this.m_UISkillOpen.gameObject.SetActive(false);
            }
            if (this.m_UISkillButton.gameObject.activeSelf)
            {
                this.m_UISkillButton.gameObject.SetActive(false);
            }
        }
    }

    private void UpEffect()
    {
        if (this.m_UPEffect > 0)
        {
            this.m_UPEffect++;
            this.m_UIEffect.gameObject.SetActive(true);
            // Alpha fades from 0.16 at counter 2 to 0.02 at counter 9. At 10 the effect resets to
            // alpha 1 and is hidden, ready for the next trigger.
            this.m_UIEffect.alpha = 0.2f - (float)this.m_UPEffect * 0.02f;
            if (this.m_UPEffect == 10)
            {
                this.m_UPEffect = 0;
                this.m_UIEffect.alpha = 1f;
                this.m_UIEffect.gameObject.SetActive(false);
            }
        }
    }

    private void UpdateMoveEffect()
    {
        if (this.m_MoveEffect > 0)
        {
            // Counter values 2 through 7 set local x to 5, 4, 3, 2, 1 and 0, after which the
            // counter returns to idle.
            this.m_MoveEffect++;
            int num = 0;
            if (this.m_MoveEffect == 2)
            {
                num = 5;
            }
            else
            {
                if (this.m_MoveEffect == 3)
                {
                    num = 4;
                }
                else
                {
                    if (this.m_MoveEffect == 4)
                    {
                        num = 3;
                    }
                    else
                    {
                        if (this.m_MoveEffect == 5)
                        {
                            num = 2;
                        }
                        else
                        {
                            if (this.m_MoveEffect == 6)
                            {
                                num = 1;
                            }
                            else
                            {
                                if (this.m_MoveEffect == 7)
                                {
                                    num = 0;
                                    this.m_MoveEffect = 0;
                                }
                            }
                        }
                    }
                }
            }
            this.m_TempVec = base.transform.localPosition;
            this.m_TempVec.x = (float)num;
            base.transform.localPosition = this.m_TempVec;
        }
    }

    private void Confirm()
    {
        if (this.m_WaitConfirm)
        {
            if (this.m_POPConfirm.IsOK())
            {
                this.m_POPConfirm.UseItem();
                this.m_WaitConfirm = false;
                // The new slot is counted and saved before the redraw, so RefreshInfo sees the
                // raised limit and shows this row as an empty slot.
                DEF.gPetMaxCount++;
                DEF.SAVE();
                this.m_UIEmpty.gameObject.SetActive(true);
                this.m_UIOpenGold.gameObject.SetActive(false);
                this.m_UIOpenEmble.gameObject.SetActive(false);
                this.RefreshInfo();
                // The rest of the list is refreshed through page_pet because the other rows also
                // depend on gPetMaxCount.
                this.m_PagePet.ListRefresh(false);
                MyIgaw.Log_Retention("cash_pet_slot_open");
                return;
            }
            else
            {
                if (this.m_POPConfirm.IsCancel())
                {
                    this.m_WaitConfirm = false;
                }
            }
        }
    }
}
