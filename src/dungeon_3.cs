/*
 * Runs a timed dungeon round in which the hero's HP drains in fixed ticks while souls and rubies
 * are granted at random, then shows a result popup and can chain straight into another round. Open
 * resets all per-round state and the UI, then starts a coroutine that sets the shared static
 * gStart flag after one second. Update only advances ticks while gStart is true and the round is
 * neither cleared nor failed. When the hero gauge reaches zero, the earned counts go to
 * DEF.UseRuby and DEF.UseSoul and the result popup plays. CheckBackKey runs first each frame and
 * drives the result and continue countdowns and the back key.
 */
using ScottGarland;
using System.Text;
using UnityEngine;

public class dungeon_3 : MonoBehaviour
{
    /// <summary>
    /// Static and public, so every instance and outside code share it; Update drains HP only while
    /// it is true.
    /// </summary>
    public static bool gStart;

    /// <summary>
    /// Number of 0.2-second ticks since Open. It is passed to the attack lookup, and every third
    /// tick requests a reward roll.
    /// </summary>
    private int m_AttackCount;

    private motion_pop m_POPContinue;
    private UILabel m_UIContinueTime;
    private UILabel m_UIContinueTicket;

    private motion_pop m_UIDungeonClear;
    private motion_pop m_UIDungeonStop;
    private UISprite m_UIStart;
    private UILabel m_UIRewardSoul, m_UIRewardRuby;
    private UISprite m_UIRewardSoulEffect, m_UIRewardRubyEffect;

    private UILabel m_UIMonsterMaxHP, m_UIMonsterHP, m_UIMonsterLevel;
    private UILabel m_UIMonsterRewardSoul, m_UIMonsterRewardRuby;
    private UISprite m_UIMonsterGage, m_UIHeroGage;
    private UISprite m_UISword, m_UINeckless, m_UIDefense;
    private UILabel m_UISwordLevel, m_UINecklessLevel, m_UIDefenseLevel;

    private page_field m_PageField;
    private pop_select_dungeon m_POPDungeon;

    /// <summary>
    /// Starts at the weapon defense value and is reduced by the dungeon attack value on each tick.
    /// </summary>
    private BigInteger m_HeroHP;
    private BigInteger m_HeroMaxHP;
    private UILabel m_UIPercent;
    private UISprite m_UIGage;

    /// <summary>
    /// Rewards earned this round; they are shown on the labels and handed to DEF when the round
    /// ends.
    /// </summary>
    private int m_GetSoul, m_GetRuby;
    private bool m_Clear, m_Fail;
    private float m_Frame;

    /// <summary>
    /// Ruby threshold out of 100, rolled once per Open as 14, 18 or 9.
    /// </summary>
    private int m_RubyPercent;
    /// <summary>
    /// Set every third tick and cleared once a reward roll has run, so missed ticks collapse into a
    /// single roll.
    /// </summary>
    private bool m_Make;
    /// <summary>
    /// 0 means the effect is idle; otherwise a per-frame counter from 1 to 10 that fades the effect
    /// sprite.
    /// </summary>
    private int m_EffectRuby, m_EffectSoul;
    /// <summary>
    /// Count roll successes, including those past the cap; the guaranteed ruby sets the ruby total
    /// to 100 so no further rubies are granted.
    /// </summary>
    private int m_TotalRubyCount, m_TotalSoulCount;

    /// <summary>
    /// Seconds timer shared by the result-popup wait and the continue countdown.
    /// </summary>
    private float m_ClearWaitFrame;

    private StringBuilder m_TempStr = new StringBuilder();

    public void Open()
    {
        DEF_MISSION.CLEAR_REPEAT(DEF_MISSION.REPEAT.MISSION_5_BOSS_DUNGEON);

        gameObject.SetActive(true);

        m_UIStart.gameObject.SetActive(true);
        m_UIDungeonClear.gameObject.SetActive(false);
        m_POPContinue.gameObject.SetActive(false);
        // Open is also called by the continue countdown to start a chained round, so every
        // per-round counter must be reset here.
        m_AttackCount = 0; m_GetSoul = 0; m_GetRuby = 0;
        m_EffectRuby = 0; m_EffectSoul = 0;

        m_TotalRubyCount = 0; m_TotalSoulCount = 0;

        m_Frame = 0;
        m_UIRewardSoulEffect.alpha = 0;
        m_UIRewardRubyEffect.alpha = 0;

        m_UIHeroGage.fillAmount = 1f;

        // Fills the monster gauge from page_field's HP ratio and clamps negative values to 0.
        float t_Gerge = DEF_String.Gage(m_PageField.MonsterHP, m_PageField.MonsterMaxHP);
        t_Gerge = (t_Gerge > 0) ? t_Gerge : 0;
        m_UIMonsterGage.fillAmount = t_Gerge;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[ffdd00] / ");
        m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Monster.getDungeon1_MaxHP.ToString()));
        m_UIMonsterMaxHP.text = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // The level shown is one above the stored dungeon level.
        m_TempStr.Append(DEF.gDungeon3LV + 1);
        m_UIMonsterLevel.text = m_TempStr.ToString();

        gStart = false;
        m_Clear = false;
        m_Fail = false;

        m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
        m_HeroHP = m_HeroMaxHP;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("w_sword_");
        // Sprite names are built from the plus level + 1; for example, a sword plus level of 2
        // gives "w_sword_3".
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) + 1);
        m_UISword.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("neckless_");
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS) + 1);
        m_UINeckless.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("defense_");
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) + 1);
        m_UIDefense.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) + 1);
        m_UISwordLevel.text = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS) + 1);
        m_UINecklessLevel.text = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append(DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) + 1);
        m_UIDefenseLevel.text = m_TempStr.ToString();

        // Starts the round automatically, so play begins one second after Open without a click.
        OnClick_Start();

        // The roll is 0..99. Values 0–19 (20%) give 14, 20–29 (10%) give 18, and the remaining 70%
        // give 9.
        int t_Percent = Random.Range(0, 1000) % 100;
        if (t_Percent < 20)
        {
            m_RubyPercent = 14;
            DEF.DEBUG("m_RubyPercent : 15%");
        }
        else if (t_Percent < 30)
        {
            m_RubyPercent = 18;
            DEF.DEBUG("m_RubyPercent : 20%");
        }
        else
        {
            m_RubyPercent = 9;
            DEF.DEBUG("m_RubyPercent : 10%");
        }
    }

    public void OnClick_Start()
    {
        StartCoroutine(Fight());
    }

    /// <summary>
    /// Waits one second, then sets gStart and hides the start sprite, which lets Update begin
    /// ticking.
    /// </summary>
    private System.Collections.IEnumerator Fight()
    {
        yield return new WaitForSeconds(1.0f);

        gStart = true;
        m_UIStart.gameObject.SetActive(false);

        yield return null;
    }

    public void Close()
    {
        gameObject.SetActive(false);

        m_UIDungeonClear.gameObject.SetActive(false);
        m_UIDungeonStop.gameObject.SetActive(false);
    }

    /// <summary>
    /// Update returns early while the stop popup is active, so setting gStart and closing the popup
    /// resumes the round.
    /// </summary>
    public void OnClick_Resume()
    {
        gStart = true;
        m_UIDungeonStop.OnClick_Close();
    }

    /// <summary>
    /// Stops ticking and saves before leaving the dungeon.
    /// </summary>
    public void OnClick_IngOut()
    {
        gStart = false;
        DEF.SAVE();

        m_POPDungeon.OnClick_Out_Dungeon();
    }

    /// <summary>
    /// Resolves every UI reference by child path. A missing child makes GetComponent run on null
    /// and throw, so the hierarchy names must match.
    /// </summary>
    private void Awake()
    {
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_POPDungeon = m_PageField.transform.Find("pop_select_dungeon").GetComponent<pop_select_dungeon>();

        m_POPContinue = transform.Find("pop_continue").GetComponent<motion_pop>();
        m_UIContinueTime = m_POPContinue.transform.Find("time").GetComponent<UILabel>();
        m_UIContinueTicket = m_POPContinue.transform.Find("ticket").GetComponent<UILabel>();

        m_UIDungeonClear = transform.Find("pop_result").GetComponent<motion_pop>();
        m_UIDungeonStop = transform.Find("pop_stop").GetComponent<motion_pop>();
        m_UIStart = transform.Find("start").GetComponent<UISprite>();

        m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
        m_UIMonsterGage = transform.Find("monster_gage").GetComponent<UISprite>();
        m_UIMonsterMaxHP = m_UIMonsterGage.transform.Find("max_hp").GetComponent<UILabel>();
        m_UIMonsterHP = m_UIMonsterGage.transform.Find("hp").GetComponent<UILabel>();
        m_UIMonsterLevel = m_UIMonsterGage.transform.Find("level").GetComponent<UILabel>();

        m_UIMonsterRewardSoul = m_UIMonsterGage.transform.Find("reward_soul").GetComponent<UILabel>();
        m_UIMonsterRewardRuby = m_UIMonsterGage.transform.Find("reward_ruby").GetComponent<UILabel>();

        m_UIRewardSoul = m_UIDungeonClear.transform.Find("reward_soul").GetComponent<UILabel>();
        m_UIRewardRuby = m_UIDungeonClear.transform.Find("reward_ruby").GetComponent<UILabel>();
        m_UIRewardSoulEffect = m_UIMonsterRewardSoul.transform.Find("effect").GetComponent<UISprite>();
        m_UIRewardRubyEffect = m_UIMonsterRewardRuby.transform.Find("effect").GetComponent<UISprite>();

        m_UISword = transform.Find("weapon").GetComponent<UISprite>();
        m_UINeckless = transform.Find("neckless").GetComponent<UISprite>();
        m_UIDefense = transform.Find("defense").GetComponent<UISprite>();
        m_UISwordLevel = m_UISword.transform.Find("level").GetComponent<UILabel>();
        m_UINecklessLevel = m_UINeckless.transform.Find("level").GetComponent<UILabel>();
        m_UIDefenseLevel = m_UIDefense.transform.Find("level").GetComponent<UILabel>();
    }

    private void Update()
    {
        CheckBackKey();

        // While the stop popup is open, ticks, rolls and gauge updates are all paused, but
        // CheckBackKey above still runs.
        if (m_UIDungeonStop.gameObject.activeSelf) { return; }

        if (!m_Clear && !m_Fail)
        {
            if (gStart)
            {
                // Subtracting 0.2 keeps the remainder, so the average rate stays at five ticks per
                // second. For example, a 0.5-second frame gives one tick and leaves 0.3, which
                // yields another tick on the next frame.
                m_Frame += Time.deltaTime;
                if (m_Frame >= 0.2f)
                {
                    m_Frame -= 0.2f;
                    m_AttackCount++;

                    m_HeroHP -= DEF_Balancing_Monster.getDungeon1_ATT(m_AttackCount);

                    if (m_AttackCount % 3 == 0)
                    {
                        m_Make = true;
                    }
                }
            }

            // Rolls wait until the monster's draw state is NORMAL. m_Make stays set until then.
            if (m_PageField.MonsterGetState() == Monster.DRAW.NORMAL && m_Make)
            {
                m_Make = false;
                // Guaranteed first ruby. While no ruby has been earned, value is 5..9, and if the
                // HP left is below the attack value times value, one ruby is granted. For example,
                // with an attack of 10 and value 7, an HP of 60 is below 70, so it qualifies.
                if (m_GetRuby == 0)
                {
                    int value = Random.Range(0, 1000) % 5 + 5;
                    if (m_HeroHP < DEF_Balancing_Monster.getDungeon1_ATT(m_AttackCount) * value)
                    {
                        m_TotalRubyCount = 100;
                        m_EffectRuby = 1; m_GetRuby = 1;
                        DEF.DEBUG("--------------- RUBY ONE");
                    }
                }
                // The random roll is skipped while either effect is fading, including the ruby
                // effect just started by the guaranteed grant.
                if (m_EffectRuby == 0 && m_EffectSoul == 0)
                {
                    int in_Percent = Random.Range(0, 1000) % 100;
                    // If no soul has been rolled after five ticks, the roll is forced to 19. Since
                    // m_RubyPercent is at most 18, this always lands in the soul branch.
                    if (m_TotalSoulCount == 0 && m_AttackCount > 5) { in_Percent = 19; }
                    // Below m_RubyPercent gives a ruby, m_RubyPercent up to 19 gives a soul, and
                    // 20 or more gives nothing. With a threshold of 9, rolls 0–8 give a ruby and
                    // 9–19 give a soul.
                    if (in_Percent < m_RubyPercent)
                    {
                        m_TotalRubyCount++;
                        // At most 10 ruby successes and 5 soul successes are paid out. Later
                        // successes still count toward the totals.
                        if (m_TotalRubyCount <= 10)
                        {
                            m_EffectRuby = 1; m_GetRuby++;
                        }
                    }
                    else if (in_Percent < 20)
                    {
                        m_TotalSoulCount++;
                        if (m_TotalSoulCount < 6)
                        {
                            m_EffectSoul = 1; m_GetSoul++;
                        }
                    }
                }
            }

            UpdateRewardEffect();
            // The hero gauge is clamped at 0, and reaching 0 ends the round as a clear.
            float t_Gerge = DEF_String.Gage(m_HeroHP, m_HeroMaxHP);
            t_Gerge = (t_Gerge > 0) ? t_Gerge : 0;
            m_UIHeroGage.fillAmount = t_Gerge;
            if (t_Gerge <= 0)
            {
                m_Clear = true;
                gStart = false;
                DEF.UseRuby(m_GetRuby);
                DEF.UseSoul(m_GetSoul);
                // Ticking has already stopped through m_Clear and gStart, so the popup opens over
                // a frozen round.
                StartCoroutine(OpenResultPOP(true));
                if (m_GetRuby == 0) DEF.DEBUG("--------------- RUBY ZERO !!!!!!!!!!!!!!!!!!!!!!!!!!!");
                DEF.DEBUG("--------------- RUBY : " + m_GetRuby);
                DEF.DEBUG("--------------- SOUL : " + m_GetSoul);
            }
        }
    }

    /// <summary>
    /// The effect is frame-based, not time-based. The counter rises by one each frame and alpha = 1
    /// - 0.1 × counter, so the first alpha shown is 0.8 and the effect stops at 0 on the tenth
    /// step.
    /// </summary>
    private void UpdateRewardEffect()
    {
        if (m_EffectSoul > 0)
        {
            m_EffectSoul++;
            float t_Alpha = (1.0f - 0.1f * m_EffectSoul);
            m_UIRewardSoulEffect.alpha = t_Alpha;
            if (m_EffectSoul >= 10)
            {
                m_EffectSoul = 0;
            }
        }
        if (m_EffectRuby > 0)
        {
            m_EffectRuby++;
            float t_Alpha = (1.0f - 0.1f * m_EffectRuby);
            m_UIRewardRubyEffect.alpha = t_Alpha;
            if (m_EffectRuby >= 10)
            {
                m_EffectRuby = 0;
            }
        }
        // Labels are refreshed on every call, which is every frame while the round is active.
        m_UIRewardSoul.text = m_GetSoul.ToString();
        m_UIRewardRuby.text = m_GetRuby.ToString();
        m_UIMonsterRewardSoul.text = m_GetSoul.ToString();
        m_UIMonsterRewardRuby.text = m_GetRuby.ToString();
    }

    private System.Collections.IEnumerator OpenResultPOP(bool nClear)
    {
        // Resets the shared timer when the popup plays so that CheckBackKey's one-second wait
        // starts from zero.
        yield return new WaitForSeconds(0.2f);

        m_UIDungeonClear.Play();
        m_ClearWaitFrame = 0.0f;
        yield return null;
    }

    public void OnClick_Finish()
    {
        m_ClearWaitFrame = 0.0f;
        m_POPDungeon.OnClick_Out_Dungeon();
    }

    private void CheckBackKey()
    {
        // Once the result popup has been up for more than a second, the game opens the continue
        // popup if a ticket remains, the run count is under the maximum and the auto flag is on;
        // otherwise it leaves the dungeon.
        if (m_UIDungeonClear.gameObject.activeSelf)
        {
            m_ClearWaitFrame += Time.deltaTime;
            if (m_ClearWaitFrame > 1.0f)
            {
                m_ClearWaitFrame = 0.0f;
                if (DEF.gDungeonTicket > 0 && DEF.gDungeon3Count < DEF_Balancing_Monster.getDungeon3_Max && DEF.gAutoDungeonBoss > 0)
                {
                    m_UIDungeonClear.OnClick_Close();
                    m_POPContinue.Play();
                    m_UIContinueTime.text = "5";
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append(DEF.gDungeonTicket);
                    m_TempStr.Append("/");
                    m_TempStr.Append(DEF.DungeonTicketMax);
                    m_UIContinueTicket.text = m_TempStr.ToString();
                }
                else
                {
                    m_POPDungeon.OnClick_Out_Dungeon();
                }
            }
        }
        else
        {
            // The timer also grows during play, but the result branch resets it before the
            // continue popup opens.
            m_ClearWaitFrame += Time.deltaTime;
            if (m_POPContinue.gameObject.activeSelf)
            {
                // The countdown shows 5 minus whole seconds, so 0–0.99 s shows "5" and 4.5 s shows
                // "1". After 5 seconds it restarts the round through Open, counts the run, uses 2
                // tickets and saves.
                m_UIContinueTime.text = (5 - (int)m_ClearWaitFrame).ToString();
                if (m_ClearWaitFrame > 5.0f)
                {
                    m_ClearWaitFrame = 0.0f;
                    Open();
                    DEF.gDungeon3Count++;
                    DEF.UseDungeonTicket(2);
                    DEF.SAVE(); DEF.SAVE_DEVICE();
                    DEF.gAverageDungeon++;
                }
            }
        }

        // Each back-key press is consumed once and handled in priority order: result popup, then
        // stop popup, then start sprite.
        if (DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            if (m_UIDungeonClear.gameObject.activeSelf)
            {
                m_POPDungeon.OnClick_Out_Dungeon();
            }
            else if (m_UIDungeonStop.gameObject.activeSelf)
            {
                OnClick_Resume();
            }
            else if (m_UIStart.gameObject.activeSelf)
            {
                OnClick_Start();
            }
        }
    }
}
