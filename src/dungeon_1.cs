/*
 * Runs a timed dungeon fight screen. Open resets the fight, shows the hero's equipment sprites and
 * levels, and starts a one-second countdown that sets the static gStart. Each Update, unless the
 * pause popup is showing, mirrors page_field's monster HP on a gauge. While gStart is set, it
 * takes a monster hit off the hero's HP every 0.4 s. The fight ends on clear (monster gauge at or
 * below 0) or fail (hero gauge at or below 0). Either way it saves DEF.gDungeon1HP and the reward,
 * then OpenResultPOP shows the result. CheckBackKey runs first each frame and handles the back key
 * and the automatic exit after a clear.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class dungeon_1 : MonoBehaviour
{
    /// <summary>
    /// True only from the end of the countdown until clear, fail or leaving. OnClick_Resume sets it
    /// again.
    /// </summary>
    public static bool gStart = false;

    #region PROPERTY 

    /// <summary>
    /// Number of monster hits so far, passed to getDungeon1_ATT so each hit's damage can differ.
    /// </summary>
    int m_AttackCount;

    motion_pop m_UIDungeon1Clear;
    motion_pop m_UIDungeon1Fail;
    motion_pop m_UIDungeonStop;

    UISprite m_UIStart;

    UILabel m_UISoul;
    UILabel m_UIMonsterMaxHP;
    UILabel m_UIMonsterHP;
    UILabel m_UIMonsterLevel;
    UILabel m_UIMonsterReward;

    UISprite m_UIMonsterGage;
    UISprite m_UIHeroGage;

    UISprite m_UISword;
    UISprite m_UINeckless;
    UISprite m_UIDefense;
    UILabel m_UISwordLevel;
    UILabel m_UINecklessLevel;
    UILabel m_UIDefenseLevel;

    page_field m_PageField;
    pop_select_dungeon m_POPDungeon;

    /// <summary>
    /// Hero HP is a BigInteger, refilled to getWeaponDefense() on every Open.
    /// </summary>
    ScottGarland.BigInteger m_HeroHP;
    ScottGarland.BigInteger m_HeroMaxHP;

    UILabel m_UIPercent;
    UISprite m_UIGage;

    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Once either flag is set, Update stops all fight logic until the next Open.
    /// </summary>
    bool m_Clear = false;
    bool m_Fail = false;

    float m_Frame;
	/// <summary>
	/// Seconds the clear popup has been shown. After more than 1 s the dungeon is left
	/// automatically.
	/// </summary>
	float m_ClearWaitFrame;

    #endregion // PROPERTY
    public void Open()
    {
        gameObject.SetActive(true);

        m_UIStart.gameObject.SetActive(true);
        m_UIDungeon1Clear.gameObject.SetActive(false);
        m_UIDungeon1Fail.gameObject.SetActive(false);

        m_AttackCount = 0;

        m_UISoul.text = DEF_Balancing_Monster.getDungeon1_Reward.ToString();

        m_UIHeroGage.fillAmount = 1;

        float nGage = DEF_String.Gage(m_PageField.MonsterHP, m_PageField.MonsterMaxHP);
        // Negative monster HP would give a negative gauge, so it is clamped to 0.
        nGage = nGage > 0 ? nGage : 0;

        m_UIMonsterGage.fillAmount = nGage;

        m_TempStr.Remove(0, m_TempStr.Length);
        // The max-HP label starts with an NGUI colour tag.
        m_TempStr.Append("[ffdd00] / ");
        m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Monster.getDungeon1_MaxHP.ToString()));
        m_UIMonsterMaxHP.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // Levels and sprite suffixes are shown 1-based. Plus level 0 shows "LV.1" and "w_sword_1".
        m_TempStr.Append((DEF.gDungeon1LV + 1).ToString());
        m_UIMonsterLevel.text = m_TempStr.ToString();

        m_UIMonsterReward.text = DEF_Balancing_Monster.getDungeon1_Reward.ToString();
        
        gStart = false;
        m_Clear = false;
        m_Fail = false;

        m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
        m_HeroHP = m_HeroMaxHP;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("w_sword_");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) + 1).ToString());
        m_UISword.spriteName = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("neckless_");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS) + 1).ToString());
        m_UINeckless.spriteName = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("defense_");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) + 1).ToString());
        m_UIDefense.spriteName = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) + 1).ToString());
        m_UISwordLevel.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS) + 1).ToString());
        m_UINecklessLevel.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) + 1).ToString());
        m_UIDefenseLevel.text = m_TempStr.ToString();

        // The countdown starts at once, so the start sprite shows for one second.
        OnClick_Start();
    }
    
    public void OnClick_Start()
    {
        StartCoroutine(Fight());
    }

    /// <summary>
    /// After one second it sets gStart and hides the start sprite, which starts hero damage in
    /// Update.
    /// </summary>
    IEnumerator Fight()
    {
        yield return new WaitForSeconds(1.0f);
        gStart = true;
        m_UIStart.gameObject.SetActive(false);
        yield return null;
    }

    public void Close()
    {
        gameObject.SetActive(false);

        m_UIDungeon1Clear.gameObject.SetActive(false);
        m_UIDungeon1Fail.gameObject.SetActive(false);
        m_UIDungeonStop.gameObject.SetActive(false);
    }

    public void OnClick_Resume()
    {
        gStart = true;

        m_UIDungeonStop.OnClick_Close();
    }

    /// <summary>
    /// Leaving mid-fight gives no reward and saves the monster's current HP. The remaining fraction
    /// is kept in pop_select_dungeon.gTimeDungeonHP.
    /// </summary>
    public void OnClick_IngOut()
    {
        gStart = false;

        DEF.gTimeDungeonReward = 0;
        DEF.gDungeon1HP = m_PageField.MonsterHP;
        DEF.SAVE();

        pop_select_dungeon.gTimeDungeonHP = DEF_String.Gage(DEF.gDungeon1HP, DEF_Balancing_Monster.getDungeon1_MaxHP);

        m_POPDungeon.OnClick_Out_Dungeon();
    }

    void Awake()
    {
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_POPDungeon = m_PageField.transform.Find("pop_select_dungeon").GetComponent<pop_select_dungeon>();

        m_UIDungeon1Clear = transform.Find("pop_clear").GetComponent<motion_pop>();
        m_UIDungeon1Fail = transform.Find("pop_fail").GetComponent<motion_pop>();
        m_UIDungeonStop = transform.Find("pop_stop").GetComponent<motion_pop>();

        m_UIStart = transform.Find("start").GetComponent<UISprite>();

        m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();

        m_UIMonsterGage = transform.Find("monster_gage").GetComponent<UISprite>();
        m_UIMonsterMaxHP = m_UIMonsterGage.transform.Find("max_hp").GetComponent<UILabel>();
        m_UIMonsterHP = m_UIMonsterGage.transform.Find("hp").GetComponent<UILabel>();
        m_UIMonsterLevel = m_UIMonsterGage.transform.Find("level").GetComponent<UILabel>();
        m_UIMonsterReward = m_UIMonsterGage.transform.Find("reward").GetComponent<UILabel>();

        m_UIPercent = m_UIDungeon1Fail.transform.Find("percent").GetComponent<UILabel>();
        m_UIGage = m_UIDungeon1Fail.transform.Find("gage").GetComponent<UISprite>();

        m_UISoul = m_UIDungeon1Clear.transform.Find("soul").GetComponent<UILabel>();

        m_UISword = transform.Find("weapon").GetComponent<UISprite>();
        m_UINeckless = transform.Find("neckless").GetComponent<UISprite>();
        m_UIDefense = transform.Find("defense").GetComponent<UISprite>();

        m_UISwordLevel = m_UISword.transform.Find("level").GetComponent<UILabel>();
        m_UINecklessLevel = m_UINeckless.transform.Find("level").GetComponent<UILabel>();
        m_UIDefenseLevel = m_UIDefense.transform.Find("level").GetComponent<UILabel>();
    }

    void Update()
    {
        CheckBackKey();

        // While paused, gauges and hero damage freeze, but CheckBackKey above still runs.
        if (m_UIDungeonStop.gameObject.activeSelf)
            return;

		
		if (m_Clear == false && m_Fail == false)
		{
			float nGage = DEF_String.Gage(m_PageField.MonsterHP, m_PageField.MonsterMaxHP);
			nGage = nGage > 0 ? nGage : 0;

			// The gauge and label update only while the monster is in SHOW state. The clear check
			// below still uses nGage.
			if (m_PageField.MonsterGetState() == Monster.DRAW.SHOW)
			{
				m_UIMonsterGage.fillAmount = nGage;

				m_TempStr.Remove(0, m_TempStr.Length);

				if (nGage > 0)
				{
					int p = (int)(nGage * 100.0f);
					// The percent is truncated, but any HP left shows at least 1%. 0.004 becomes 0
					// and then 1, so 0% appears only at death.
					p = p == 0 ? 1 : p;
					m_TempStr.Append(p.ToString());
					m_TempStr.Append("%");
				}
				else
				{
					m_TempStr.Append("0%");
				}

				m_UIMonsterHP.text = m_TempStr.ToString();
			}

			if (nGage <= 0)
			{
				// Clear saves HP 0 and the full reward before the result popup opens.
				m_Clear = true;
				gStart = false;

				DEF.gTimeDungeonReward = DEF_Balancing_Monster.getDungeon1_Reward;

				DEF.gDungeon1HP = 0;
				DEF.SAVE();

				StartCoroutine(OpenResultPOP(true));
			}

			// Hero gauge is computed the same way, then checked for fail.
			nGage = DEF_String.Gage(m_HeroHP, m_HeroMaxHP);
			nGage = nGage > 0 ? nGage : 0;

			m_UIHeroGage.fillAmount = nGage;

			if (nGage <= 0)
			{
				m_Fail = true;
				gStart = false;

				DEF.gTimeDungeonReward = 0;
				DEF.gDungeon1HP = m_PageField.MonsterHP;
				DEF.SAVE();

				StartCoroutine(OpenResultPOP(false));
			}

			if (gStart)
			{
				// Damage lands every 0.4 s of built-up time. After 2 s the hero has taken hits 1
				// to 5.
				m_Frame += Time.deltaTime;

				if (m_Frame >= 0.4f)
				{
					m_Frame = 0;
					m_AttackCount++;

					m_HeroHP -= DEF_Balancing_Monster.getDungeon1_ATT(m_AttackCount);
				}
			}
		}  
		
	}

    /// <summary>
    /// Waits 0.2 s. On clear it zeroes the monster gauge and sets the monster to DIE, then waits
    /// 0.3 s more before showing the popup.
    /// </summary>
    IEnumerator OpenResultPOP(bool nClear)
    {
        yield return new WaitForSeconds(0.2f);

        if(nClear)
        {
            m_UIMonsterGage.fillAmount = 0;
            m_UIMonsterHP.text = "0%";

            m_PageField.MonsterSetState(Monster.DRAW.DIE);
        }

        yield return new WaitForSeconds(0.3f);

        if(nClear)
        {
            pop_select_dungeon.gTimeDungeonHP = 0;

            m_UIDungeon1Clear.Play();
			// Restarts the auto-exit timer so it counts from the moment the popup appears.
			m_ClearWaitFrame = 0;
		}
        else
        {
            // On fail the percent comes from the saved HP over the dungeon max HP, truncated;
            // 0.257 shows "25%".
            pop_select_dungeon.gTimeDungeonHP = DEF_String.Gage(DEF.gDungeon1HP, DEF_Balancing_Monster.getDungeon1_MaxHP);

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(((int)(pop_select_dungeon.gTimeDungeonHP * 100.0f)).ToString());
            m_TempStr.Append("%");

            m_UIPercent.text = m_TempStr.ToString();

            m_UIGage.fillAmount = pop_select_dungeon.gTimeDungeonHP;

            m_UIDungeon1Fail.Play();
        }

		yield return null;
	}

	/// <summary>
	/// The clear popup exits on its own after more than one second. The back key flag is cleared,
	/// then handled by the first visible item in this order: clear, fail, pause, start.
	/// </summary>
	void CheckBackKey()
	{
		if (m_UIDungeon1Clear.gameObject.activeSelf)
		{
			m_ClearWaitFrame += Time.deltaTime;
			if (m_ClearWaitFrame > 1)
			{
				m_ClearWaitFrame = 0;
				m_POPDungeon.OnClick_Out_Dungeon();
			} 
		}

		if (DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;

			if (m_UIDungeon1Clear.gameObject.activeSelf)
			{
				m_POPDungeon.OnClick_Out_Dungeon();
			}
			else if (m_UIDungeon1Fail.gameObject.activeSelf)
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
