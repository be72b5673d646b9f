/*
 * Builds and runs the reset popup. Open works out how much emble a reset would pay out and stores
 * it in m_TotalEmble. It starts from the base emble counts and stacks ranking, pet, stone, honor,
 * costume, wing, accessory, soul ring, passive skill and totem multipliers on top. It also derives
 * the dimension, shield point, jump essence and costume scroll figures from the current stage. A
 * button handler checks the stage and the cost, waits 0.15 s, then calls ShowConfirm, whose
 * frame-counted slide-in is driven from Update. OnClick_Confirm_Ok charges the chosen cost, calls
 * Reset with a payout multiplier and opens the reward popup. Reset rolls relic multipliers, grants
 * the rewards, clears most run progress in DEF, saves and refreshes the game pages. Open must run
 * before any confirm, because both the price and the payout come from its results.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

/// <summary>
/// Update drives the open and confirm animations by counting frames, so their speed depends on
/// frame rate rather than on time.
/// </summary>
public class pop_reset : MonoBehaviour
{
    /// <summary>
    /// Serves both as a stage offset and as a probability scale. Stage gates are written as
    /// BASE_STAGE plus an offset (100 + 1900 = 2000). It also scales chances out of 1000 in the
    /// relic rolls and the costume roll, so changing it moves both the gates and the odds.
    /// </summary>
    public const int BASE_STAGE = 100;
    /// <summary>
    /// Set while a button's 0.15 s delay coroutine is pending, so repeated taps start only one
    /// confirm. It is cleared after ShowConfirm and again in OnDisable.
    /// </summary>
    bool m_OnClickReset = false;
    /// <summary>
    /// Cash price of the x10 reset (confirm sort 3). It is charged only when no EMBLEM_x10 ticket
    /// is left.
    /// </summary>
    public const int CASH_POWER = 3000;

    /// <summary>
    /// Same double-tap guard, used for the confirm panel's cancel path.
    /// </summary>
    bool m_OnClickNO = false;

    /// <summary>
    /// Stage captured in Open and passed to the reward popup.
    /// </summary>
    int m_ResetStage = 0;

    /// <summary>
    /// Eight totem icons, each nested inside the previous one's "icon" child. Slot i reads father
    /// item 8 + i, and its label lights up from stage (i + 1) * 1000.
    /// </summary>
    UISprite[] m_UITotem = new UISprite[8];
    UILabel[] m_UITotemText = new UILabel[8];

    /// <summary>
    /// Chosen reset kind: 1 free, 2 cash or EMBLEM_x2 ticket, 3 CASH_POWER or EMBLEM_x10 ticket, 4
    /// soul. It picks the charge and the multiplier in OnClick_Confirm_Ok, and Reset doubles
    /// dimensions when it is 4.
    /// </summary>
    int m_ConfirmSort = 0;
    /// <summary>
    /// Frame counters for the confirm panel. A value of 0 means idle and 1 starts an animation.
    /// Slide-in ends at 11 and fade-out ends at 20.
    /// </summary>
    int m_ConfirmInTimer = 0;
    int m_ConfirmOutTimer = 0;

    /// <summary>
    /// Payout computed in Open. OnClick_Cash and OnClick_Confirm_Ok price sort 2 from it, and Reset
    /// multiplies it further before granting it.
    /// </summary>
    BigInteger m_TotalEmble = 0;

    /// <summary>
    /// Scratch vector reused for every scale and position write.
    /// </summary>
    Vector3 m_TempVec;

    UILabel m_UIText1;
    UILabel m_UIText3;

    UILabel m_UICountTotal;
    UILabel m_UICountSword;
    UILabel m_UICountNeckless;
    UILabel m_UICountDefense;
    UILabel m_UICountBoss;
    UILabel m_UICountPet;
    UILabel m_UICountBonus;
    UILabel m_UICountAccesory;
    UILabel m_UICountSoulring;
    UILabel m_UICountSoulStone;
    UILabel m_UICountHonorEmble;
    UILabel m_UICountRanking;
    UILabel m_UIPercentBonusEmble;
    UILabel m_UICountBonusEmble;
    UILabel m_UICountSkill;
    UILabel m_UICountLast;

    UILabel m_UICash;
    UILabel m_UISoul;

    UILabel m_UITotalDimention;
    UILabel m_UITotalPoint;
    UILabel m_UITotalPointVIP;
    UILabel m_UIJumpEssense;
    UILabel m_UICostumeScroll;

    UILabel m_UIEmble;

    UISprite m_UIPOP;
    UILabel m_UIEmbleLevel;
    UISprite m_UIEmbleLock;
    UISprite m_UIBase;
    UILabel m_UIConfirm;
    UISprite m_UIButton;
    UISprite m_UIButtonCash;
    UISprite m_UIButtonCashPower;
    UILabel m_UIButtonCash_Cash;
    UILabel m_UIButtonCash_Ticket;
    UILabel m_UIButtonCashPower_Cash;
    UILabel m_UIButtonCashPower_Ticket;
    UISprite m_UIButtonDimention;
    UILabel m_UIButtonCashPowerCash;

    UIPanel m_UIPOPYet;
    UILabel m_UIDimention;

    pop m_POP;
    page_field m_PageField;
    page_pet m_PagePet;
    page_hero m_PageHero;
    page_village m_PageVillage;
    RootUI m_UIRoot;
    pop_reset_fade_out m_POPReward;

    /// <summary>
    /// Reward figures computed from the stage in Open and granted in Reset.
    /// </summary>
    int m_DimentionCount = 0;
    int m_PointCount = 0;
    int m_PointVIPCount = 0;
    int m_JumpEssense = 0;
    int m_CostumeGetPercent = 0;
    /// <summary>
    /// Records which relic rolls succeeded in the last Reset, so the reward popup can show them.
    /// </summary>
    bool m_Relice1 = false;
    bool m_Relice2 = false;
    bool m_Relice3 = false;
    bool m_Relice4 = false;
    bool m_Relice5 = false;

    /// <summary>
    /// Open animation frame counter. 0 means idle; Open sets it to 1.
    /// </summary>
    int m_OpenTimer = 0;

    /// <summary>
    /// Shared builder. Each label is built by clearing it with Remove(0, Length) and then
    /// appending.
    /// </summary>
    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Caches every widget by its hierarchy name. If a child is renamed, Find returns null and the
    /// following GetComponent throws.
    /// </summary>
    void Awake()
    {
        m_UIPOPYet = transform.Find("pop_yet").GetComponent<UIPanel>();
        m_UIBase = transform.Find("pop").GetComponent<UISprite>();
        m_UIPOP = m_UIBase.transform.Find("pop").GetComponent<UISprite>();
        m_UIEmbleLevel = m_UIPOP.transform.Find("emble").Find("level").GetComponent<UILabel>();
        m_UIEmbleLock = m_UIPOP.transform.Find("emble").Find("lock").GetComponent<UISprite>();

        m_UICash = m_UIBase.transform.Find("cash").GetComponent<UILabel>();
        m_UISoul = m_UIBase.transform.Find("soul").GetComponent<UILabel>();
        m_UIDimention = m_UIBase.transform.Find("dimention").GetComponent<UILabel>();

        m_UIEmble = m_UIBase.transform.Find("emble").GetComponent<UILabel>();

        m_UIText1 = m_UIPOP.transform.Find("text_1").GetComponent<UILabel>();
        m_UIText3 = m_UIPOP.transform.Find("text_3").GetComponent<UILabel>();

        m_UICountTotal = m_UIPOP.transform.Find("count_total").GetComponent<UILabel>();
        m_UICountSword = m_UIPOP.transform.Find("count_sword").GetComponent<UILabel>();
        m_UICountNeckless = m_UIPOP.transform.Find("count_neckless").GetComponent<UILabel>();
        m_UICountDefense = m_UIPOP.transform.Find("count_defense").GetComponent<UILabel>();
        m_UICountBoss = m_UIPOP.transform.Find("count_boss").GetComponent<UILabel>();
        m_UICountPet = m_UIPOP.transform.Find("count_pet").GetComponent<UILabel>();
        m_UICountBonus = m_UIPOP.transform.Find("count_bonus").GetComponent<UILabel>();
        m_UICountRanking = m_UIPOP.transform.Find("count_ranking").GetComponent<UILabel>();
        m_UICountAccesory = m_UIPOP.transform.Find("count_accesory").GetComponent<UILabel>();
        m_UICountSoulring = m_UIPOP.transform.Find("count_soulring").GetComponent<UILabel>();
        m_UICountSoulStone = m_UIPOP.transform.Find("count_soul").GetComponent<UILabel>();
        m_UICountHonorEmble = m_UIPOP.transform.Find("count_emble").GetComponent<UILabel>();
        m_UIPercentBonusEmble = m_UIPOP.transform.Find("count_emble_percent").GetComponent<UILabel>();
        m_UICountBonusEmble = m_UIPOP.transform.Find("count_emble_bonus").GetComponent<UILabel>();
        m_UICountSkill = m_UIPOP.transform.Find("count_emble_skill").GetComponent<UILabel>();
        m_UICountLast = m_UIPOP.transform.Find("count_last").GetComponent<UILabel>();

        m_UIConfirm = m_UIPOP.transform.Find("confirm").GetComponent<UILabel>();
        m_UIButton = m_UIPOP.transform.Find("ok").GetComponent<UISprite>();
        m_UIButtonCash = m_UIPOP.transform.Find("ok_cash").GetComponent<UISprite>();
        m_UIButtonCashPower = m_UIPOP.transform.Find("ok_cash_power").GetComponent<UISprite>();
        m_UIButtonCash_Cash = m_UIButtonCash.transform.Find("cash").GetComponent<UILabel>();
        m_UIButtonCash_Ticket = m_UIButtonCash.transform.Find("ticket").GetComponent<UILabel>();
        m_UIButtonCashPower_Cash = m_UIButtonCashPower.transform.Find("cash").GetComponent<UILabel>();
        m_UIButtonCashPower_Ticket = m_UIButtonCashPower.transform.Find("ticket").GetComponent<UILabel>();
        m_UIButtonDimention = m_UIPOP.transform.Find("ok_cash_dimention").GetComponent<UISprite>();
        m_UIButtonCashPowerCash = m_UIButtonCashPower.transform.Find("text").GetComponent<UILabel>();

        m_UITotalDimention = m_UIPOP.transform.Find("dimention_text").Find("count").GetComponent<UILabel>();
        m_UITotalPoint = m_UIPOP.transform.Find("point_text").Find("count").GetComponent<UILabel>();
        m_UITotalPointVIP = m_UIPOP.transform.Find("point_vip_text").Find("count").GetComponent<UILabel>();
        m_UIJumpEssense = m_UIPOP.transform.Find("jump").Find("count").GetComponent<UILabel>();
        m_UICostumeScroll = m_UIPOP.transform.Find("costume_scroll_text").Find("count").GetComponent<UILabel>();

        // Walks down the nested totem chain one "icon" level per slot, so the order of these lines
        // matters.
        m_UITotem[0] = base.transform.Find("pop").Find("pop").Find("icon_totem").GetComponent<UISprite>();
        m_UITotem[1] = m_UITotem[0].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[2] = m_UITotem[1].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[3] = m_UITotem[2].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[4] = m_UITotem[3].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[5] = m_UITotem[4].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[6] = m_UITotem[5].transform.Find("icon").GetComponent<UISprite>();
        m_UITotem[7] = m_UITotem[6].transform.Find("icon").GetComponent<UISprite>();

        m_UITotemText[0] = m_UITotem[0].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[1] = m_UITotem[1].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[2] = m_UITotem[2].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[3] = m_UITotem[3].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[4] = m_UITotem[4].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[5] = m_UITotem[5].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[6] = m_UITotem[6].transform.Find("text").GetComponent<UILabel>();
        m_UITotemText[7] = m_UITotem[7].transform.Find("text").GetComponent<UILabel>();

        m_POPReward = transform.Find("pop_reset_fade_out").GetComponent<pop_reset_fade_out>();

        // Scene pages are found through the object named "UI Root", which must exist when this
        // object wakes.
        m_PageField = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PagePet = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        m_PageHero = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
        m_PageVillage = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
        m_POP = UnityEngine.GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIRoot = UnityEngine.GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
    }

    public void Open()
    {
        // The popup stays closed while gInfoShow is below 2. The first open at 2 advances the flag
        // to 3.
        if (DEF.gInfoShow < 2) { return; }
        if (DEF.gInfoShow == 2) { DEF.gInfoShow = 3; }

        gameObject.SetActive(true);

        // Starts the scale pop that UpdateOpen runs over the next frames.
        m_OpenTimer = 1;

        m_UIPOPYet.gameObject.SetActive(false);
        m_UIBase.gameObject.SetActive(true);
        m_POPReward.gameObject.SetActive(false);

        m_UIButton.alpha = 1f;
        m_UIButtonCash.alpha = 1f;
        // The x10 button is dimmed once gResetPower is nonzero; OnClick_Cash_Power then ignores
        // taps.
        if (DEF.gResetPower == 0)
        {
            m_UIButtonCashPower.color = UG.COLOR(255, 255, 255);
            m_UIButtonCashPowerCash.alpha = 1f;
        }
        else
        {
            m_UIButtonCashPower.color = UG.COLOR(50, 50, 50);
            m_UIButtonCashPowerCash.alpha = 0.2f;
        }
        // Each priced button shows either its cash label or a "TICKET (n)" label, never both. A
        // positive ticket count replaces the cash price.
        m_UIButtonCash_Cash.gameObject.SetActive(false);
        m_UIButtonCashPower_Cash.gameObject.SetActive(false);
        m_UIButtonCash_Ticket.gameObject.SetActive(false);
        m_UIButtonCashPower_Ticket.gameObject.SetActive(false);
        if (DEF.EMBLEM_x2 <= 0)
        {
            m_UIButtonCash_Cash.gameObject.SetActive(true);
        }
        else
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("TICKET (");
            m_TempStr.Append(DEF.EMBLEM_x2);
            m_TempStr.Append(")");
            m_UIButtonCash_Ticket.text = m_TempStr.ToString();
            m_UIButtonCash_Ticket.gameObject.SetActive(true);
        }
        if (DEF.EMBLEM_x10 <= 0)
        {
            m_UIButtonCashPower_Cash.gameObject.SetActive(true);
        }
        else
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("TICKET (");
            m_TempStr.Append(DEF.EMBLEM_x10);
            m_TempStr.Append(")");
            m_UIButtonCashPower_Ticket.text = m_TempStr.ToString();
            m_UIButtonCashPower_Ticket.gameObject.SetActive(true);
        }
        m_UIText1.gameObject.SetActive(true);
        m_UIText3.gameObject.SetActive(false);

        m_ResetStage = DEF.STAGE;

        // Dimensions start at stage 2000, at 10 plus 10 for every full 10 stages beyond it. For
        // example, stage 2035 gives 35 / 10 * 10 = 30, so 40 in total; stage 2000 gives 10.
        if (DEF.STAGE < (BASE_STAGE + 1900)) // 2000
        {
            m_DimentionCount = 0;
        }
        else
        {
            m_DimentionCount = DEF.STAGE - (BASE_STAGE + 1900);
            m_DimentionCount = m_DimentionCount > 0 ? m_DimentionCount : 0;
            m_DimentionCount = 10 + m_DimentionCount / 10 * 10;
        }

        m_UITotalDimention.text = m_DimentionCount.ToString();

        // Normal shield points start at stage 3000 and are counted by GetPointNormal from the
        // stages past 3000.
        if (DEF.STAGE < (BASE_STAGE + 2900)) // 3000
        {
            m_PointCount = 0;
        }
        else
        {
            m_PointCount = GetPointNormal(DEF.STAGE - (BASE_STAGE + 2900));
        }

        m_UITotalPoint.text = m_PointCount.ToString();

        // VIP shield points start at stage 4000 and come from GetPointVIP.
        if (DEF.STAGE < (BASE_STAGE + 3900)) // 4000
        {
            m_PointVIPCount = 0;
        }
        else
        {
            m_PointVIPCount = GetPointVIP(DEF.STAGE - (BASE_STAGE + 3900));
        }

        m_UITotalPointVIP.text = m_PointVIPCount.ToString();

        // Jump essence is 1 at stage 5000 and grows by 1 per stage, so stage 5010 gives 11.
        if (DEF.STAGE < (BASE_STAGE + 4900)) // 5000 ~
        {
            m_JumpEssense = 0;
        }
        else
        {
            m_JumpEssense = DEF.STAGE - (BASE_STAGE + 4900) + 1;
        }

        m_UIJumpEssense.text = m_JumpEssense.ToString();

        // Shows the costume scroll chance for the current stage as a percentage label.
        m_CostumeGetPercent = DEF_COSTUME.GET_PERCENT_TO_GET(DEF.STAGE);
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_CostumeGetPercent);
        m_TempStr.Append("%");
        m_UICostumeScroll.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // The honor emble level is shown one-based.
        m_TempStr.Append((DEF_Balancing_Emble.getHonorEmbleLevel(DEF.STAGE) + 1).ToString());
        m_UIEmbleLevel.text = m_TempStr.ToString();

        m_UIEmbleLock.gameObject.SetActive(false);
        // The emble lock icon shows below stage 500.
        if (DEF.STAGE < BASE_STAGE + 400)
        {
            m_UIEmbleLock.gameObject.SetActive(true);
        }

        // Base payout is the sum of the five emble counts. Later steps only scale this sum.
        m_TotalEmble = (BigInteger)0;
        m_TotalEmble += (BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.WEAPON);
        m_TotalEmble += (BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.DEFENCE);
        m_TotalEmble += (BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.NECKLESS);
        m_TotalEmble += (BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.STAGE);
        m_TotalEmble += (BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.PET);
        // Adds the ranking buff as a percent. The buff is multiplied by 100 and the sum divided by
        // 10000. For example, 1000 emble with a buff of 5 gives 1000 * 500 / 10000 = 50, for 1050.
        BigInteger tempRankingEmble = m_TotalEmble * (BigInteger)(DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel) * BASE_STAGE);
        tempRankingEmble = tempRankingEmble / 10000;
        m_TotalEmble += tempRankingEmble;

        // emblePercent is a chain of factors: pet skill, then soul stone and honor emble as (100 +
        // value) / 100, then the helmet bonuses.
        double emblePercent = 1.0 + Datamanager.getPetSkillAbillity(31);	// 펫 능력치 합산

        DEF.DEBUG("## EMBLE 1 [Pet]: " + emblePercent);

        DEF.UPDATE_201809();

        emblePercent *= (100f + DEF.getStoneValue(DEF.SoulStone.EMBLE)) / 100f;

        DEF.DEBUG("## EMBLE 3 [Stone]: " + emblePercent);

        emblePercent *= (100f + DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.EMBLE)) / 100f;

        DEF.DEBUG("## EMBLE 4 [Emble]: " + emblePercent);

        // HelmetBonus collects the percent shown on the bonus label. It is tracked apart from the
        // multipliers and is only displayed.
        long HelmetBonus = 0;

        if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 8) > 0)
        {
            if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 8) == true)
            {
                long helmetEmble8 = DEF.getHeroUpgrade(4);	// 한방데미지

                if (helmetEmble8 > 0)
                {
                    // Helmet 8 gives 10% per upgrade level, capped at 5 levels. An upgrade of 7 is
                    // capped to 5, giving x1.5 and 50 added to HelmetBonus.
                    helmetEmble8 = (helmetEmble8 > 5) ? 5 : helmetEmble8;
                    emblePercent *= (1f + helmetEmble8 * 0.1f);	// 레벨당 10% 증가
                    HelmetBonus += helmetEmble8 * 10;
                    DEF.DEBUG("## EMBLE 3 HELMET 8: " + emblePercent);
                }
            }
        }
        if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 9) > 0)
        {
            if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 9) == true)
            {
                // Helmet 9 counts only the upgrade levels above 4, capped at 5. An upgrade of 7
                // gives 3, so x1.3 and 30 added to HelmetBonus.
                long helmetEmble9 = DEF.getHeroUpgrade(4) - 4;	// 한방데미지

                if (helmetEmble9 > 0)
                {
                    helmetEmble9 = (helmetEmble9 > 5) ? 5 : helmetEmble9;
                    emblePercent *= (1f + helmetEmble9 * 0.1f);	// 레벨당 10% 증가
                    HelmetBonus += helmetEmble9 * 10;
                    DEF.DEBUG("## EMBLE 3 HELMET 9: " + emblePercent);
                }
            }
        }

        // emblePercentA is a second multiplier, applied separately further down. It stays 1 unless
        // gManagerLevel is positive.
        float emblePercentA = 1f;

        if (DEF.gManagerLevel > 0)
        {
            int index = 26;
            // Each set-26 piece adds a fixed amount to emblePercentA, and the amount doubles when
            // CheckFullSet_26 is true. Armor and helmet need Level > 0. Shirt, pants and sock are
            // tested with LevelElse >= 0.
            if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, index) > 0)
            {
                if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, index) == true)
                {
                    if (DEF_COSTUME.CheckFullSet_26() == false)
                    {
                        emblePercentA += 0.2f;
                        HelmetBonus += 20;
                        DEF.DEBUG(" ARMOR 26 ");
                    }
                    else
                    {
                        emblePercentA += 0.4f;
                        HelmetBonus += 40;
                        DEF.DEBUG(" ARMOR 26 SET ");
                    }
                }
            }
            if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, index) > 0)
            {
                if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, index) == true)
                {
                    if (DEF_COSTUME.CheckFullSet_26() == false)
                    {
                        emblePercentA += 0.5f;
                        HelmetBonus += 50;
                        DEF.DEBUG(" HELMET 26 ");
                    }
                    else
                    {
                        emblePercentA += 1f;
                        HelmetBonus += 100;
                        DEF.DEBUG(" HELMET 26 SET ");
                    }
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, index) >= 0)
            {
                if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, index) == true)
                {
                    if (DEF_COSTUME.CheckFullSet_26() == false)
                    {
                        emblePercentA += 0.1f;
                        HelmetBonus += 10;
                        DEF.DEBUG(" SHIRT 26 ");
                    }
                    else
                    {
                        emblePercentA += 0.2f;
                        HelmetBonus += 20;
                        DEF.DEBUG(" SHIRT 26 SET ");
                    }
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, index) >= 0)
            {
                if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS, index) == true)
                {
                    if (DEF_COSTUME.CheckFullSet_26() == false)
                    {
                        emblePercentA += 0.1f;
                        HelmetBonus += 10;
                        DEF.DEBUG(" PANTS 26 ");
                    }
                    else
                    {
                        emblePercentA += 0.2f;
                        HelmetBonus += 20;
                        DEF.DEBUG(" PANTS 26 SET ");
                    }
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, index) >= 0)
            {
                if (DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, index) == true)
                {
                    if (DEF_COSTUME.CheckFullSet_26() == false)
                    {
                        emblePercentA += 0.1f;
                        HelmetBonus += 10;
                        DEF.DEBUG(" SOCK 26 ");
                    }
                    else
                    {
                        emblePercentA += 0.2f;
                        HelmetBonus += 20;
                        DEF.DEBUG(" SOCK 26 SET");
                    }
                }
            }

            // Each owned wing multiplies both emblePercentA and HelmetBonus once its stage gate is
            // reached. The factor is 1.5 + 0.1 per level above 1, or a flat 4 from level 10. For
            // example, wing level 3 gives x1.7, turning a HelmetBonus of 80 into 136. The long
            // cast truncates the result.
            if (DEF_COSTUME.GET_WING_LEVEL(1) > 0)
            {
                if (DEF.STAGE >= 500)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_1_RESET_500");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(1) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(2) > 0)
            {
                if (DEF.STAGE >= 1000)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_2_RESET_1000");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(2) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(7) > 0)
            {
                if (DEF.STAGE >= 1500)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_7_RESET_1500");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(7) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(8) > 0)
            {
                if (DEF.STAGE >= 2000)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_8_RESET_2000");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(8) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(14) > 0)
            {
                if (DEF.STAGE >= 2500)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_14_RESET_2500");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(14) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(15) > 0)
            {
                if (DEF.STAGE >= 3000)
                {
                    DEF.DEBUG("RESET WING !!!!!!!!!!! WING_15_RESET_3000");
                    int level_wing = DEF_COSTUME.GET_WING_LEVEL(15) - 1;
                    if (level_wing < 9)
                    {
                        emblePercentA *= (1.5f + level_wing * 0.1f);
                        HelmetBonus = (long)(HelmetBonus * (1.5f + level_wing * 0.1f));
                    }
                    else
                    {
                        emblePercentA *= 4f;
                        HelmetBonus *= 4;
                    }
                }
            }
        }

        // The factor is truncated to hundredths before the integer multiply. An emblePercent of
        // 1.237 becomes 123, then the value is divided by 100, so x1.23. Multiplying before
        // dividing keeps the BigInteger precision.
        BigInteger percentBonusEmble_Double = m_TotalEmble * (BigInteger)(long)(emblePercent * 100);
        percentBonusEmble_Double = percentBonusEmble_Double / (BigInteger)100;

        DEF.UPDATE_201809();
        // The accessory adds 10% per point: (value + 10) / 10. A value of 3 gives x1.3. The
        // accessory label shows value * 10 percent to match.
        percentBonusEmble_Double = percentBonusEmble_Double * (DEF_Accesory.getAccesoryAbillity_BigInteger(31) + 10);
        percentBonusEmble_Double = percentBonusEmble_Double / 10;

        DEF.UPDATE_20190408();

        // The soul ring skill adds its percent on top of the running value.
        percentBonusEmble_Double = percentBonusEmble_Double + percentBonusEmble_Double * DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.EMBLE) / 100;

        // Applies emblePercentA, truncated to hundredths like emblePercent.
        percentBonusEmble_Double = percentBonusEmble_Double * (BigInteger)(long)(emblePercentA * 100);
        percentBonusEmble_Double = percentBonusEmble_Double / 100;

        // Subtracting the base leaves only the bonus gained from all the multipliers.
        percentBonusEmble_Double = percentBonusEmble_Double - m_TotalEmble;

        // This is the fully boosted amount (base plus bonus), which is what count_last displays.
        BigInteger percentBonusEmble = m_TotalEmble + percentBonusEmble_Double;
        m_UICountLast.text = DEF_String.ShowShort((m_TotalEmble + percentBonusEmble_Double).ToString());

        double honorEmbleValue = DEF_Balancing_Emble.getHeroUpgradeEffect(4, DEF.getHeroUpgrade(4));
        // The honor upgrade effect scales the boosted amount at thousandth precision.
        percentBonusEmble = percentBonusEmble * (BigInteger)(long)(honorEmbleValue * 1000) / 1000;

        // Adds the base, the bonus and the honor share. For example, a base of 1000 boosted to
        // 2000 with an honor value of 0.5 gives 1000 + 1000 + 1000 = 3000.
        m_TotalEmble = m_TotalEmble + percentBonusEmble_Double + percentBonusEmble;
        
        // An active emble passive skill doubles everything computed so far.
        if (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.EMBLE) > 0)
        {
            DEF.DEBUG("## EMBLE 4 [skill]: " + emblePercent);
            m_TotalEmble *= (BigInteger)2; // 2배
        }

        for (int i = 0; i < m_UITotem.Length; i++)
        {
            // A negative result means nothing is set in father slot 8 + i, and that totem adds
            // nothing.
            int totem = DEF_Balancing_Emble_Father.IsSettingItem(8 + i);
            if (totem >= 0)
            {
                m_UITotem[i].color = DEF.getColor(255, 255, 255);
                // The stage gate only picks the label color. The percent below is added whenever
                // the slot is filled.
                if (DEF.STAGE >= (i + 1) * 1000)
                {
                    m_UITotemText[i].color = DEF.getColor(255, 255, 255);
                }
                else
                {
                    m_UITotemText[i].color = DEF.getColor(50, 50, 50);
                }
                m_TempStr.Remove(0, m_TempStr.Length);
                int percent = DEF_Balancing_Emble_Father.Ability(DEF_Balancing_Emble_Father.ItemInfoIndex(totem), DEF_Balancing_Emble_Father.ItemInfoStar(totem) - 1);
                m_TempStr.Append(percent);
                m_TempStr.Append("%");
                m_UITotemText[i].text = m_TempStr.ToString();

                // Totem percents compound in slot order. For example, 6000 with 10% gives 6600,
                // and a further 20% gives 7920; integer division drops any fraction.
                m_TotalEmble += m_TotalEmble * percent / 100;
            }
            else
            {
                m_UITotem[i].color = DEF.getColor(50, 50, 50);
                m_UITotemText[i].color = DEF.getColor(50, 50, 50);
                m_UITotemText[i].text = "0%";
            }
        }

        m_UICountTotal.text = DEF_String.ShowShort(m_TotalEmble.ToString());
        // These labels show the raw base counts, before any multiplier.
        m_UICountSword.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.WEAPON).ToString();
        m_UICountNeckless.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.NECKLESS).ToString();
        m_UICountDefense.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.DEFENCE).ToString();
        m_UICountBoss.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.STAGE).ToString();
        m_UICountPet.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.PET).ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        // Shows the raw ranking buff value as a percent.
        m_TempStr.Append(DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel).ToString());
        m_TempStr.Append("%");
        m_UICountRanking.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(HelmetBonus);
        m_TempStr.Append("%");
        m_UICountBonus.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        DEF.UPDATE_201809();
        // Displayed as ten times the accessory value, the same rate the payout applies.
        m_TempStr.Append((DEF_Accesory.getAccesoryAbillity_BigInteger(31) * (BigInteger)10).ToString());
        m_TempStr.Append("%");
        m_UICountAccesory.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        DEF.UPDATE_20190408();
        m_TempStr.Append(DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.EMBLE));
        m_TempStr.Append("%");
        m_UICountSoulring.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(DEF.getStoneValue(DEF.SoulStone.EMBLE).ToString());
        m_TempStr.Append("%");
        m_UICountSoulStone.text = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.EMBLE).ToString());
        m_TempStr.Append("%");
        m_UICountHonorEmble.text = m_TempStr.ToString();

        // The honor value is a fraction, shown here as a whole percent.
        int honorEmblePercent = (int)(honorEmbleValue * 100);
        m_TempStr.Remove(0, m_TempStr.Length);

        m_TempStr.Append("x");
        m_TempStr.Append(honorEmblePercent);
        m_TempStr.Append("%");
        m_UIPercentBonusEmble.text = m_TempStr.ToString();

        // Shows the honor share at full length, not shortened.
        m_UICountBonusEmble.text = percentBonusEmble.ToString();

        if (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.EMBLE) > 0)
        {
            m_UICountSkill.text = "x100%";
        }
        else
        {
            m_UICountSkill.text = "x0%";
        }

        // Resets the confirm panel and the four buttons, in case the popup was last closed
        // mid-animation.
        m_UIConfirm.gameObject.SetActive(false);
        m_UIButton.gameObject.SetActive(true);
        m_UIButtonCash.gameObject.SetActive(true);
        m_UIButtonCashPower.gameObject.SetActive(true);
        m_UIButtonDimention.gameObject.SetActive(true);
        m_UIButton.alpha = 1f;
        m_UIButtonCash.alpha = 1f;
        m_UIButtonCashPower.alpha = 1f;
        m_UIButtonDimention.alpha = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // The animations advance first. The currency labels are then refreshed every frame so they
        // follow spending made through the confirm panel.
        UpdateOpen();
        UpdateConfirm();

        m_UICash.text = DEF.Cash.ToString();
        m_UIEmble.text = DEF.Ruby.ToString();
        m_UISoul.text = DEF.Soul.ToString();
        m_UIDimention.text = DEF.Dimention.ToString();

        // Back is handled only when the shared pop is closed, so that pop gets the key first. Here
        // the key closes the confirm panel if it is shown, otherwise the whole window, and the
        // flag is consumed.
        if(DEF.gBACKKEY == true)
        {
            if(m_POP.gameObject.activeSelf == false)
            {
                DEF.gBACKKEY = false;
                if(m_UIConfirm.gameObject.activeSelf == true) { OnClick_Confirm_No(); }
                else
                {
                    OnClick_Close();
                }
            }
        }
    }

    /// <summary>
    /// The scale eases 0.98 to 1.03 over frames 0 to 5, back down to 1.00 by frame 8, and stops at
    /// frame 9 with the scale left at 1. The first Update turns the timer's 1 into 2, which is
    /// frame 0.
    /// </summary>
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;

            int openFrame = m_OpenTimer - 2;

            float per = 1f;
            if (openFrame < 6)
            {
                per = 0.98f + (openFrame * 0.01f);
            }
            else if (openFrame < 9)
            {
                per = 1.02f - ((openFrame - 6) * 0.01f);
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(per, per, per);
            transform.localScale = m_TempVec;
            m_UIPOPYet.transform.localScale = m_TempVec;
        }
    }

    /// <summary>
    /// Slide-in takes timer steps 2 to 10: y moves from -263 to -255 and the panel's alpha rises
    /// from 0.2 to 1 while the buttons fade out. Step 11 hides the buttons. Fade-out takes steps 2
    /// to 10 to move the panel down and fade it, steps 11 to 19 to bring the buttons back from
    /// alpha 0.1 to 0.9, and step 20 to finish at alpha 1 and hide the panel. Slide-in is checked
    /// first.
    /// </summary>
    void UpdateConfirm()
    {
        if (m_ConfirmInTimer > 0)
        {
            m_ConfirmInTimer++;
            m_TempVec.Set(0, -265 + m_ConfirmInTimer, 0);
            m_UIConfirm.transform.localPosition = m_TempVec;

            if (m_ConfirmInTimer >= 11)
            {
                m_ConfirmInTimer = 0;
                m_UIButton.gameObject.SetActive(false);
                m_UIButtonCash.gameObject.SetActive(false);
                m_UIButtonCashPower.gameObject.SetActive(false);
                m_UIButtonDimention.gameObject.SetActive(false);
            }
            else
            {
                m_UIConfirm.alpha = m_ConfirmInTimer * 0.1f;
                m_UIButton.alpha = 1f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonCash.alpha = 1f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonCashPower.alpha = 1f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonDimention.alpha = 1f - (m_ConfirmInTimer * 0.1f);
            }
        }
        else if (m_ConfirmOutTimer > 0)
        {
            m_ConfirmOutTimer++;
            if (m_ConfirmOutTimer >= 11)
            {
                m_UIButton.gameObject.SetActive(true);
                m_UIButtonCash.gameObject.SetActive(true);
                m_UIButtonCashPower.gameObject.SetActive(true);
                m_UIButtonDimention.gameObject.SetActive(true);
                m_UIButton.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonCash.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonCashPower.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonDimention.alpha = (m_ConfirmOutTimer - 10) * 0.1f;

                if (m_ConfirmOutTimer >= 20)
                {
                    m_UIConfirm.gameObject.SetActive(false);
                    m_ConfirmOutTimer = 0;
                }
            }
            else
            {
                m_TempVec.Set(0, -284 - m_ConfirmOutTimer, 0);
                m_UIConfirm.transform.localPosition = m_TempVec;
                m_UIConfirm.alpha = 1f - (m_ConfirmOutTimer * 0.1f);
            }
        }
    }

    /// <summary>
    /// Hides only the main panel. The component stays active, so Update and the back key still run.
    /// </summary>
    public void OnClick_Hide()
    {
        m_UIBase.gameObject.SetActive(false);
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Dismisses the "stage too low" notice shown by the reset buttons.
    /// </summary>
    public void OnClick_Close_Alert()
    {
        m_UIText3.gameObject.SetActive(false);
    }

    public void OnClick_Ok()
    {
        // A reset needs a stage above BASE_STAGE; otherwise only the notice appears.
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
        }
        else
        {
            if (!m_OnClickReset)
            {
                m_OnClickReset = true;
                StartCoroutine(OnClick_Ok_Button(1));
            }
        }
    }

    public void OnClick_Cash()
    {
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
        }
        else
        {
            // The price comes from the m_TotalEmble that Open computed. Holding an EMBLEM_x2
            // ticket bypasses the cash check.
            int needCash = DEF_Balancing_Emble.getEmbleCash(m_TotalEmble);

            if (DEF.Cash >= needCash || DEF.EMBLEM_x2 > 0)
            {
                if (!m_OnClickReset)
                {
                    m_OnClickReset = true;
                    StartCoroutine(OnClick_Ok_Button(2));
                }
            }
            else
            {
                m_POP.Open("alert_less_cash");
            }
        }
    }

    public void OnClick_Cash_Power()
    {
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
        }
        else
        {
            // While gResetPower is nonzero a tap does nothing, which matches the dimmed button set
            // up in Open.
            if (DEF.gResetPower == 0)
            {
                int needCash = CASH_POWER;

                if (DEF.Cash >= needCash || DEF.EMBLEM_x10 > 0)
                {
                    if (!m_OnClickReset)
                    {
                        m_OnClickReset = true;
                        StartCoroutine(OnClick_Ok_Button(3));
                    }
                }
                else
                {
                    m_POP.Open("alert_less_cash");
                }
            }
        }
    }

    public void OnClick_Soul_Dimention()
    {
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
        }
        else
        {
            if (DEF.gResetPower == 0)
            {
                // The soul reset costs a fixed 500 soul and is also blocked while gResetPower is
                // nonzero.
                int needSoul = 500;

                if (DEF.Soul >= needSoul)
                {
                    if (!m_OnClickReset)
                    {
                        m_OnClickReset = true;
                        StartCoroutine(OnClick_Ok_Button(4));
                    }
                }
                else
                {
                    m_POP.Open("alert_less_soul");
                }
            }
        }
    }

    /// <summary>
    /// The short delay lets the button press register before the confirm panel slides in. The guard
    /// is released once ShowConfirm has run.
    /// </summary>
    IEnumerator OnClick_Ok_Button(int nSort)
    {
        yield return new WaitForSeconds(0.15f);

        ShowConfirm(nSort);
        m_OnClickReset = false;

        yield return null;
    }

    /// <summary>
    /// Unity stops a behaviour's coroutines when its object is deactivated. Without these lines a
    /// guard could stay true after closing mid-delay and block every later tap.
    /// </summary>
    void OnDisable()
    {
        m_OnClickReset = false;
        m_OnClickNO = false;
    }

    /// <summary>
    /// Clearing the out timer cancels a running fade-out, so the slide-in takes over cleanly.
    /// </summary>
    public void ShowConfirm(int nSort)
    {
        m_ConfirmSort = nSort;
        m_ConfirmInTimer = 1;
        m_ConfirmOutTimer = 0;
        m_UIConfirm.gameObject.SetActive(true);
        m_UIConfirm.alpha = 0f;
    }

    /// <summary>
    /// Closing deactivates the object, which also clears the click guards through OnDisable.
    /// </summary>
    public void OnClick_No()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_Confirm_No()
    {
        if (!m_OnClickNO)
        {
            m_OnClickNO = true;
            StartCoroutine(OnClick_Confirm_No_Button());
        }
    }

    IEnumerator OnClick_Confirm_No_Button()
    {
        yield return new WaitForSeconds(0.15f);

        // Starts the fade-out; UpdateConfirm restores the buttons when it finishes.
        m_ConfirmOutTimer = 1;

        m_OnClickNO = false;
        yield return null;
    }

    public void OnClick_Confirm_Ok()
    {
        // Each sort charges its own cost, then resets with its own multiplier: 1 free x1, 2 x2, 3
        // x10, 4 soul x2.
        if (m_ConfirmSort == 1)
        {
            Reset(1);
        }
        else if (m_ConfirmSort == 2)
        {
            // The price is recomputed from the same m_TotalEmble used when the button was tapped.
            // UseCash is given the negated cost.
            int needCash = DEF_Balancing_Emble.getEmbleCash(m_TotalEmble);
            if (DEF.EMBLEM_x2 > 0) { DEF.EMBLEM_x2--; }
            else
            {
                DEF.UseCash(-(needCash));
            }

            Reset(2);
        }
        else if (m_ConfirmSort == 3)
        {
            int needCash = CASH_POWER;
            if (DEF.EMBLEM_x10 > 0) { DEF.EMBLEM_x10--; }
            else
            {
                DEF.UseCash(-(needCash));
            }
            // Counts x10 resets separately from the totals that Reset increments.
            DEF.gAverResetPower++;

            Reset(10);

            MyIgaw.Log_Retention("cash_power_reset");
        }
        else if (m_ConfirmSort == 4)
        {
            // Deducts 500 soul with the same negated-amount convention as cash.
            DEF.UseSoul(-500);
            Reset(2);
        }

        // Called after Reset, so the popup receives the multiplied payout, the relic flags and the
        // possibly doubled dimension count.
        m_POPReward.Open(m_TotalEmble, m_DimentionCount, m_PointCount, m_PointVIPCount, m_Relice1, m_Relice2, m_Relice3, m_Relice4, m_Relice5, m_ResetStage);
    }

    /// <summary>
    /// Applies the reset: multiplies the payout, rolls relics, grants rewards, clears run progress,
    /// saves, refreshes pages and reports stats. The order matters, because some values are read
    /// before they are cleared.
    /// </summary>
    void Reset(int nDouble)
    {
        DEF_EVENT.DoEvent(7);

        DEF.gResetCount++;
        DEF.gAverageReset++;

        // The payout multiplier is applied before the relic rolls, so relic factors stack on top
        // of it.
        m_TotalEmble *= (BigInteger)nDouble;

        // The flags are cleared first so the reward popup never shows a relic from an earlier
        // reset.
        m_Relice1 = false;
        m_Relice2 = false;
        m_Relice3 = false;
        m_Relice4 = false;
        m_Relice5 = false;

        // Each relic level gives a 10% chance: level * 100 out of 0 to 999. Level 10 or higher
        // always succeeds. Successful relics multiply by 2, 3, 4, 5 and 6, so all five together
        // give x720.
        if (DEF.gRelic[0] > 0)
        {
            int rand = Random.Range(0, 1000);
            if (rand < DEF.gRelic[0] * BASE_STAGE)
            {
                m_TotalEmble *= (BigInteger)2;
                m_Relice1 = true;
            }
        }
        if (DEF.gRelic[1] > 0)
        {
            int rand = Random.Range(0, 1000);
            if (rand < DEF.gRelic[1] * BASE_STAGE)
            {
                m_TotalEmble *= (BigInteger)3;
                m_Relice2 = true;
            }
        }
        if (DEF.gRelic[2] > 0)
        {
            int rand = Random.Range(0, 1000);
            if (rand < DEF.gRelic[2] * BASE_STAGE)
            {
                m_TotalEmble *= (BigInteger)4;
                m_Relice3 = true;
            }
        }
        if (DEF.gRelic[3] > 0)
        {
            int rand = Random.Range(0, 1000);
            if (rand < DEF.gRelic[3] * BASE_STAGE)
            {
                m_TotalEmble *= (BigInteger)5;
                m_Relice4 = true;
            }
        }
        if (DEF.gRelic[4] > 0)
        {
            int rand = Random.Range(0, 1000);
            if (rand < DEF.gRelic[4] * BASE_STAGE)
            {
                m_TotalEmble *= (BigInteger)6;
                m_Relice5 = true;
            }
        }

        // 에러 체크
        if (m_TotalEmble == (BigInteger)0)
        {
            // A zero payout is reported as an analytics error event, but the reset still goes
            // ahead.
            GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Error", "ResetGetEmble0", DEF.gRankingID, 0);
        }

        DEF.DEBUG("GET TOTAL EMBLE : " + DEF_String.ShowShort(m_TotalEmble.ToString()));

        // A negative emble balance is reported and reset to zero before the payout is applied.
        if (DEF.Emble < 0)
        {
            DEF.DEBUG("EMBLE MINUS !!!!!!");
            GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Error", "ResetGetEmbleMinus", DEF.gRankingID, 0);
            DEF.SetEmble((BigInteger)0);
        }

        // Passes the payout to UseEmble, adds it to the gResetEmble total, and keeps it as
        // gAverLastEmble.
        DEF.UseEmble(m_TotalEmble);
        DEF.gResetEmble = DEF.gResetEmble + m_TotalEmble;
        DEF.gAverLastEmble = m_TotalEmble;

        if (m_DimentionCount > 0)
        {
            // The soul reset doubles dimensions. The field itself is changed, so the reward popup
            // shows the doubled count.
            if (m_ConfirmSort == 4)
            {
                m_DimentionCount *= 2;
            }
            DEF.Dimention += m_DimentionCount;
        }

        if (m_PointCount > 0)
        {
            DEF.ShieldPoint += m_PointCount;
        }

        if (m_PointVIPCount > 0)
        {
            DEF.ShieldPointVIP += m_PointVIPCount;
        }

        if (m_JumpEssense > 0)
        {
            DEF.gFatherJumpSkillEssense += m_JumpEssense;
        }

        // Coins are cleared on every reset.
        DEF.SetCoin((BigInteger)0);

        // The costume roll reads gHeroMonsterKillCount before it is zeroed further down. Its
        // threshold is 100 plus kills / 5 out of 1000, so 250 kills give a 150 in 1000 chance to
        // raise costume 7's shirt, pants and sock levels.
        int rarecosutmeaddvalue = DEF.gHeroMonsterKillCount / 5;
        int nRandCostume = Random.Range(0, 10000) % 1000;
        if (nRandCostume < BASE_STAGE + rarecosutmeaddvalue)
        {
            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 7) + 1);
            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 7) + 1);
            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 7) + 1);
        }

        // Pet
        for (int i = 0; i < DEF.gPetList.Length; i++)
        {
            // Each pet is first dropped back to level 1 with no skill.
            if (DEF.gPetList[i].Index >= 0)
            {
                DEF.gPetList[i].LoadLevel(1);
                DEF.gPetList[i].LoadSkill(-1);
                DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
            }

            // Cleared again on every loop pass, pets or not.
            RootInit.PET_FAST_UP = 0;

            if (DEF.gPetList[i].Index >= 0)
            {
                // Pets whose Plus reaches SKILL_PLUS[0] get 49 LevelUP calls from level 1, with
                // DPS recomputed at each step. The others stay at level 1.
                if (DEF.gPetList[i].Plus >= DEF.SKILL_PLUS[0])
                {
                    for (int j = 0; j < 49; j++)
                    {
                        DEF.gPetList[i].LevelUP();
                        DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
                    }
                }
                else
                {
                    DEF.gPetList[i].LoadLevel(1);
                }
                DEF.gPetList[i].LoadSkill(-1);
                DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
            }
        }

        // Jewel
        for (int i = 0; i < DEF.gJewel.Length; i++)
        {
            // All jewel amounts are cleared.
            DEF.gJewel[i] = (BigInteger)0;
        }

        // 무기 잠금 및 강화는 보리아만 남겨둔다.
        for (int i = 0; i < DEF.gWeaponLock.Length; i++)
        {
            // Locks and upgrades are wiped for every weapon except DEFENCE.
            if (i != (int)DEF.WEAPON.DEFENCE)
            {
                DEF.gWeaponLock[i] = 0;
            }
        }

        for (int i = 0; i < DEF.gWeaponPlus.Length; i++)
        {
            if (i != (int)DEF.WEAPON.DEFENCE)
            {
                DEF.gWeaponPlus[i] = 0;
            }
        }

        // Village
        DEF.gVillageManager = 0;
        // Clears both values and the build timer for all 25 village slots.
        for (int i = 0; i < 25; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                DEF.gVillage[i, j] = 0;
            }
            DEF.SetBuildingTime(i, 0);
        }

        DEF.GOLDBOX = 0;

        DEF.gJewelAutoTicket = DEF_Balancing_Jewel.getMaxAutoTicket(true);
        // Three hours is 10800 seconds, times 10,000,000 ticks per second, giving 108,000,000,000
        // ticks. Adding the current system time puts the free time three hours from now.
        DEF.gJewelAutoFreeTime = 3 * 60 * 60;
        DEF.gJewelAutoFreeTime = DEF.gJewelAutoFreeTime * 10000000; // ticks
        DEF.gJewelAutoFreeTime = DEF.gJewelAutoFreeTime + DEF.GetSystemTime();
        DEF.gJewelTarget = 0;
        DEF.gAutoStart = 0;

        DEF.gDungeon2Meter = 0;
        DEF.gDungeon2LV = 0;
        DEF.gDungeon2Reward = 0;

        // Clearing gResetPower re-enables the x10 and soul resets for the next Open.
        DEF.gResetPower = 0;
        DEF.gSuperCrtCount = 0;

        DEF.gKnightOnceCount = 0;

        // -1 forces the monster stage data to be rebuilt for the new run.
        DEF_Balancing_Monster.m_Stage = -1;
        DEF.gHeroMonsterKillCount = 0;

        // Every reset raises costume 1's shirt, pants and sock levels by one and sets costume 2's
        // back to 0.
        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 1) + 1);
        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 1) + 1);
        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 1) + 1);

        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 2, 0);
        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 2, 0);
        DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 2, 0);

        // Ranking stage values below -1 are normalized to their starting state.
        if (DEF.gRankingBeforeStage < -1)
        {
            DEF.gRankingBeforeStage = -1;
            DEF.gRankingNowStage = 1;
            DEF.gRankPacket = 0;
            DEF.gRankingServerTime = -1;
        }

        // Clears the sword globals. The ranking item below may set page_hero.gSword again.
        pop_event_sword.gSword = -1;
        page_hero.gSword = 0;

        // For up to three resets, tracked by gRankingItem_No4_Count, ranking item 4 gives a head
        // start. Values 1, 2 and 3 give 500, 1000 and 1500 kills with sword level 29, 34 and 39.
        // The counter rises whatever the item value is.
        if (DEF.gRankingItem_No4_Count < 3)
        {
            DEF.gRankingItem_No4_Count++;
            int item_no = DEF.gRankingItem[4];
            if (item_no == 1)
            {
                DEF.gHeroMonsterKillCount = 500;
                DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 29);
                DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 29);

                page_hero.gSword = 29;
            }
            if (item_no == 2)
            {
                DEF.gHeroMonsterKillCount = 1000;
                DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 34);
                DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 34);

                page_hero.gSword = 34;
            }
            if (item_no == 3)
            {
                DEF.gHeroMonsterKillCount = 1500;
                DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 39);
                DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 39);

                page_hero.gSword = 39;
            }
        }

        // State is saved before the pages refresh and the new stage starts from it.
        DEF.SAVE();

        m_PageVillage.RefreshInfo();
        m_PageHero.RefreshInfo();
        m_PagePet.ListRefresh(true);
        m_PageField.ChangeCostume();
        // The new stage is started before moving the view to the village and running the
        // post-reset hook.
        m_PageField.StartStage();
        m_PageField.OnClick_GoVillage();
        m_PageField.AfterReset();

        pop_bank.gCoinAutoSave = false;

        // Progress is reported only for the first ten resets, using names like "3_reset".
        if (DEF.gResetCount <= 10)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(DEF.gResetCount.ToString());
            m_TempStr.Append("_reset");
            MyGameCenter.GetInstance().ReportProgress(m_TempStr.ToString(), 100);
        }

        MyGameCenter.GetInstance().ReportScore_IOS(DEF.STAGE);
        MyGameCenter.GetInstance().ReportScore("LEADERBOARD_ID_RESET_COUNT", DEF.gResetCount);
        // Only totals of at most 10 decimal digits are reported, which keeps long.Parse within
        // range.
        if (DEF.gResetEmble.ToString().Length < 11)
        {
            MyGameCenter.GetInstance().ReportScore("LEADERBOARD_ID_RESET_EMBLE", long.Parse(DEF.gResetEmble.ToString()));
        }

        // Only the free reset logs "log_reset". Every other kind, including the soul reset, logs
        // "cash_reset".
        if (nDouble == 1)
        {
            MyIgaw.Log_Retention("log_reset");
        }
        else
        {
            MyIgaw.Log_Retention("cash_reset");
        }

        // Every tenth reset sets a push target to the reset count divided by 10.
        if (DEF.gResetCount % 10 == 0)
        {
            MyIgaw.SetPushTarget("ResetCount", DEF.gResetCount / 10);
        }
    }

    /// <summary>
    /// Counts one level step per full 10 stages. The value per step starts at 1 and rises by 1
    /// after every 10 steps. For example, 250 gives 25 steps: 10 * 1 + 10 * 2 + 5 * 3 = 45. A value
    /// below 10 returns 0.
    /// </summary>
    int GetPointNormal(int nOver3000Stage)
    {
        int add = 0;
        int level = 1;
        int max_level_count = nOver3000Stage / 10;

        for (int i = 0; i < max_level_count; i++)
        {
            add += level;
            if (i % 10 == 9)
            {
                level++;
            }
        }

        return add;
    }

    /// <summary>
    /// Works like GetPointNormal, but the value per step rises only after every 50 steps. For
    /// example, 600 gives 60 steps: 50 * 1 + 10 * 2 = 70.
    /// </summary>
    int GetPointVIP(int nOver4000Stage)
    {
        int add = 0;
        int level = 1;

        int max_level_count = nOver4000Stage / 10;

        for (int i = 0; i < max_level_count; i++)
        {
            add += level;
            if (i % 50 == 49)
            {
                level++;
            }
        }

        return add;
    }
}
