/*
 * Drives the shield upgrade screen. It shows the current shield's level, star tier and bonuses
 * from the static DEF state, and previews how spending owned shields from DEF.gShieldHaveList
 * would change them. Init must run before anything else, because it looks up every widget and
 * clones the 100 scroll items, each given its slot index and this screen. ExpPlus and ExpMinus
 * take a slot index, adjust the pending experience m_GetExp, and redraw the preview through
 * RefreshLevelUP. OnClick_LevelUP commits the preview to DEF, rolls for a star, saves, and redraws
 * after a one-second effect. Static helpers expose the level cap, icon names, gauge fill and
 * star-gated bonuses.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class pop_shield_upgrade : MonoBehaviour
{
	/// <summary>
	/// Experience needed per level. Any total at or above it converts to whole levels by integer
	/// division, and the remainder stays as progress, e.g. 6000 exp gives 2 levels and 400 left
	/// over.
	/// </summary>
	public const int EXP_MAX = 2800;

	/// <summary>
	/// Selects which tip panel RefreshTip shows. It cycles 0, 1, 2 through OnClick_ChangeTip and is
	/// set to 1 when a bless material (code above 100) is added.
	/// </summary>
	private int m_Tip;

	/// <summary>
	/// Star-up chance in tenths of a percent, summed by GetPercentOfChance. It is drawn as "6.0%"
	/// for 60, and OnClick_LevelUP rolls against it on a 0–999 scale.
	/// </summary>
	private int				m_Percent;

	/// <summary>
	/// Experience from the currently selected materials that is not yet committed. It is added to
	/// DEF.gShieldExp for every preview and reset to zero by Refresh.
	/// </summary>
	private int             m_GetExp;
	/// <summary>
	/// Previewed ability gains for the pending level change. They are recomputed in RefreshLevelUP
	/// and added to the DEF values only when OnClick_LevelUP commits.
	/// </summary>
	private int             m_GetValue_Gold_Shop;
	private int             m_GetValue_Gold_Monster;
	private int				m_GetValue_Meterial_Monster;
	private int				m_GetValue_Attack;

	private pop							m_POP;
	private page_field					m_PageField;
	private UILabel                     m_UIName;
	/// <summary>
	/// Star sprites are chained: each one is found as a child of the previous star in Init, and
	/// ShowStar turns on a prefix of this array.
	/// </summary>
	private UISprite[]					m_UIStar = new UISprite[6];
	private UISprite                    m_UIIcon;
	private UILabel                     m_UILevel;
	private UILabel                     m_UINumber;
	private UILabel                     m_UIPlus;
	private UISprite                    m_UIIconGage;
	private motion_button				m_UITextGrid;
	private UILabel                     m_UIText1_Gold_Monster;
	private UILabel                     m_UIText2_Gold_Shop;
	private UILabel                     m_UIText3_Meterial_Monster;
	private UILabel                     m_UIText4_Attack_Sword;
	private UILabel                     m_UIText5_Max_Dungeon_Ticket;
	private UILabel                     m_UIText6_Max_Boss_Dungeon;
	private UIScrollView                m_UIScroll;
	private UIGrid                      m_UIGrid;
	/// <summary>
	/// One clone per material slot. Index i always mirrors DEF.gShieldHaveList[i], so that list
	/// must hold at least this many entries.
	/// </summary>
	private scroll_item_shield[]        m_UIItem = new scroll_item_shield[100];
	private UISprite                    m_UILevelUP;
	private UISprite                    m_UILevelUPGage;
	private UILabel                     m_UILevelUPInfo;
	private UILabel                     m_UILevelUPInfoExp;
	private UILabel                     m_UILevelUPStarInfo;
	private UILabel                     m_UILevelUPStarPlus;
	private UISprite[] 					m_UILevelUPStar = new UISprite[6];
	private UISprite                    m_UIGradeUP;
	private UISprite                    m_UIGatchaNormal;
	private UISprite                    m_UIGatchaBless;
	private pop_shield_gradeup          m_POPGradeUP;
	private pop_shield_gatcha           m_POPGatcha;
	private pop_shield_list             m_POPShieldList;
	private UILabel                     m_TIPEmpty;
	private UILabel                     m_TIPFocusNot;
	private UILabel                     m_TIPFocus;
	private UILabel                     m_TIPFocusBless;
	/// <summary>
	/// Eight icons shown by tip 1. Icon i shows shield number gShieldNumber - i, which are the
	/// offsets GetPercent rewards with a non-zero chance.
	/// </summary>
	private UISprite[]                  m_UITipFocusBlessShield = new UISprite[8];
	private ParticleSystem  			m_FxGradeEffect;
	private ParticleSystem  			m_FxEffectSuccess;
	/// <summary>
	/// Shared buffer for label text. Each use first clears it with Remove(0, Length), so the text
	/// of one label never leaks into the next.
	/// </summary>
	private StringBuilder 				m_TempStr = new StringBuilder();
	/// <summary>
	/// Enabled during the level-up and grade-up effects and disabled again by Refresh, so taps are
	/// blocked until the delayed redraw finishes.
	/// </summary>
	private GameObject					m_TouchBlock;
	// Public Func -------------------------------------------------

	public void Open()
	{
		// The object is activated before Refresh so that the widgets it touches are live when
		// redrawn.
		gameObject.SetActive(true);

		Refresh();
	}
	/// <summary>
	/// Every ability label is first dimmed to white at alpha 0.2, then the ones unlocked by the
	/// star tier are lit. These are the same thresholds the GetShieldBonus_ helpers use: 0 monster
	/// gold, 1 dungeon ticket, 2 shop gold, 3 material, 4 attack, 5 boss dungeon. With nLevelChange
	/// true, the four level-scaled labels turn orange to mark a previewed change. The ticket and
	/// boss labels stay green because they do not grow with level.
	/// </summary>
	public void RefreshTextColor(bool nLevelChange)
	{
		// Change Text (Start)
		m_UIText1_Gold_Monster.color = UG.COLOR(255f, 255f, 255f);
		m_UIText1_Gold_Monster.alpha = 0.2f;
		m_UIText2_Gold_Shop.color = UG.COLOR(255f, 255f, 255f);
		m_UIText2_Gold_Shop.alpha = 0.2f;
		m_UIText3_Meterial_Monster.color = UG.COLOR(255f, 255f, 255f);
		m_UIText3_Meterial_Monster.alpha = 0.2f;
		m_UIText4_Attack_Sword.color = UG.COLOR(255f, 255f, 255f);
		m_UIText4_Attack_Sword.alpha = 0.2f;
		m_UIText5_Max_Dungeon_Ticket.color = UG.COLOR(255f, 255f, 255f);
		m_UIText5_Max_Dungeon_Ticket.alpha = 0.2f;
		m_UIText6_Max_Boss_Dungeon.color = UG.COLOR(255f, 255f, 255f);
		m_UIText6_Max_Boss_Dungeon.alpha = 0.2f;
		if (DEF.SHIELDSTAR >= 0)
		{
			if(nLevelChange)
				m_UIText1_Gold_Monster.color = UG.COLOR(255f, 110f, 0f);
			else
				m_UIText1_Gold_Monster.color = UG.COLOR(93f, 255f, 0);
			m_UIText1_Gold_Monster.alpha = 1f;
		}
		if (DEF.SHIELDSTAR >= 1)
		{
			m_UIText5_Max_Dungeon_Ticket.color = UG.COLOR(93f, 255f, 0);
			m_UIText5_Max_Dungeon_Ticket.alpha = 1f;
		}
		if (DEF.SHIELDSTAR >= 2)
		{
			if (nLevelChange)
				m_UIText2_Gold_Shop.color = UG.COLOR(255f, 110f, 0f);
			else
				m_UIText2_Gold_Shop.color = UG.COLOR(93f, 255f, 0);
			m_UIText2_Gold_Shop.alpha = 1f;
		}
		if (DEF.SHIELDSTAR >= 3)
		{
			if (nLevelChange)
				m_UIText3_Meterial_Monster.color = UG.COLOR(255f, 110f, 0f);
			else
				m_UIText3_Meterial_Monster.color = UG.COLOR(93f, 255f, 0);

			m_UIText3_Meterial_Monster.alpha = 1f;
		}
		if (DEF.SHIELDSTAR >= 4)
		{
			if (nLevelChange)
				m_UIText4_Attack_Sword.color = UG.COLOR(255f, 110f, 0f);
			else
				m_UIText4_Attack_Sword.color = UG.COLOR(93f, 255f, 0);

			m_UIText4_Attack_Sword.alpha = 1f;

		}
		if (DEF.SHIELDSTAR >= 5)
		{
			m_UIText6_Max_Boss_Dungeon.color = UG.COLOR(93f, 255f, 0);
			m_UIText6_Max_Boss_Dungeon.alpha = 1f;
		}
	}
	/// <summary>
	/// Gain for moving from the current level to nAfterLevel, at (gShieldNumber - 10) * 2 per
	/// level. For example, shield 15 going from level 3 to 5 gives 2 * 10 = 20. The three methods
	/// after this one use the same formula, and passing the current level yields 0.
	/// </summary>
	public int GetValueGoldShop(int nAfterLevel)
	{
		int nGoldShopTemp = (DEF.gShieldNumber - 10) * 2;
		return ((nAfterLevel - DEF.gShieldLevel) * nGoldShopTemp);
	}
	public int GetValueGoldMonster(int nAfterLevel)
	{
		int nGoldMonsterTemp = (DEF.gShieldNumber - 10) * 2;
		return ((nAfterLevel - DEF.gShieldLevel) * nGoldMonsterTemp);
	}
	public int GetValueMeterialMonster(int nAfterLevel)
	{
		int nMeterialTemp = (DEF.gShieldNumber - 10) * 2;
		return ((nAfterLevel - DEF.gShieldLevel) * nMeterialTemp);
	}
	public int GetValueAttack(int nAfterLevel)
	{
		int nAttTemp = (DEF.gShieldNumber - 10) * 2;
		return ((nAfterLevel - DEF.gShieldLevel) * nAttTemp);
	}
	/// <summary>
	/// Redraws the whole screen from DEF and discards any pending selection by zeroing m_GetExp and
	/// the previewed gains. The items are refreshed from the list, which clears their focus state
	/// as far as this screen can tell.
	/// </summary>
	public void Refresh()
	{
		m_GetExp = 0;
		m_GetValue_Gold_Shop = 0;
		m_GetValue_Gold_Monster = 0;
		m_GetValue_Meterial_Monster = 0;
		m_GetValue_Attack = 0;
		m_FxGradeEffect.gameObject.SetActive(false);
		m_FxEffectSuccess.gameObject.SetActive(false);

		// Shield_
		int nIndex = DEF.gShieldNumber;

		// Top Name 
		m_TempStr.Remove(0, m_TempStr.Length);
		// gShieldNumber is 1-based here, because the name table is read at index nIndex - 1.
		m_TempStr.Append(GLOBAL.NAME_DEFENSE[nIndex - 1]);
		m_UIName.text = m_TempStr.ToString();
		
		// Top Star
		ShowStar(m_UIStar, DEF.SHIELDSTAR);

		// Icon 
		m_UIIcon.spriteName = GetIconSprite( DEF.gShieldCostume );

		// Icon Level 
		if (DEF.gShieldLevel < MAX_LEVEL)
		{
			// The level is displayed 1-based, so an internal level of 0 reads "LV.1".
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append((DEF.gShieldLevel + 1).ToString());

			m_UILevel.text = m_TempStr.ToString();


			// Icon Level Gage
			m_UIIconGage.fillAmount = GetIconGage( DEF.gShieldExp );
		}
		else
		{
			// At the cap the gauge is drawn full, because GetIconGage would otherwise show only
			// the leftover remainder.
			m_UILevel.text = "MAX";
			m_UIIconGage.fillAmount = 1f;
		}

		// Icon Number 
		m_UINumber.text = nIndex.ToString();

		// Star n Plus LV
		if (DEF.SHIELDSTAR >= 5)
		{
			// The "+" counter is shown only at the top star tier, because that is the only tier
			// where a successful roll raises gShieldPlus.
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("+"); m_TempStr.Append(DEF.gShieldPlus);
			m_UIPlus.text = m_TempStr.ToString();
		}
		else
		{
			// Below tier 5 the plus label is cleared rather than hidden.
			m_UIPlus.text = string.Empty;
		}
		// LevelUp Off
		m_UILevelUP.gameObject.SetActive(false);
		m_UIGradeUP.gameObject.SetActive(false);
		m_UILevelUPInfoExp.gameObject.SetActive(false);

		// Abilitty 
		// 올라갈 몬스터 골드, 최대 도전가능 던전 회수 증가, 상점 골드, 풍자 재료, Attack,Max Boss Dungeon
		float fPlus = 1f + DEF.gShieldPlus * 0.1f;
		// The multiplier adds 10% per plus level, e.g. plus 3 gives 1.3, so a stored 100 displays
		// as 130. Ticket and boss values are shown unscaled. SHIELD_ABILITY indices do not follow
		// label order: index 1 is monster gold and index 0 is shop gold.
		m_UIText1_Gold_Monster.text = GLOBAL.SHIELD_ABILITY[1].Replace("[P]", ((long)((float)DEF.gShieldValue_Gold_Monster * fPlus)).ToString());
		m_UIText2_Gold_Shop.text = GLOBAL.SHIELD_ABILITY[0].Replace("[P]", ((long)((float)DEF.gShieldValue_Gold_Shop * fPlus)).ToString());
		m_UIText3_Meterial_Monster.text = GLOBAL.SHIELD_ABILITY[2].Replace("[P]", ((long)((float)DEF.gShieldValue_Meterial_Monster * fPlus)).ToString());
		m_UIText4_Attack_Sword.text = GLOBAL.SHIELD_ABILITY[3].Replace("[P]", ((long)((float)DEF.gShieldValue_Sword * fPlus)).ToString());
		m_UIText5_Max_Dungeon_Ticket.text = GLOBAL.SHIELD_ABILITY[4].Replace("[P]", DEF.gShieldValue_DungeonTicket.ToString());
		m_UIText6_Max_Boss_Dungeon.text = GLOBAL.SHIELD_ABILITY[5].Replace("[P]", DEF.gShieldValue_BossDungeon.ToString());

		// Change Text (Start)
		RefreshTextColor(false);

		// Item List
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			// Each item receives the raw code of its slot. A value above 100 marks a bless
			// material, and value % 100 is the shield number.
			m_UIItem[i].Refresh(DEF.gShieldHaveList[i]);
		}
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();

		// Button
		if (DEF.gShieldLevel < MAX_LEVEL)
		{
			// Below the cap the gatcha buttons are offered. At the cap only the grade-up button is
			// offered instead.
			m_UIGatchaNormal.gameObject.SetActive(true);
			m_UIGatchaBless.gameObject.SetActive(true);
		}
		else
		{
			m_UIGradeUP.gameObject.SetActive(true);
		}
		RefreshButton();
		m_TouchBlock.gameObject.SetActive(false);
	}
	/// <summary>
	/// Chooses between the empty-inventory tip and the default tip by checking whether any of the
	/// items holds something. Any non-empty slot switches to the default tip, which is reset to
	/// page 0.
	/// </summary>
	private void RefreshButton()
	{
		// Empty ?
		bool Empty = true;
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			if (m_UIItem[i].IsEmpty() == false)
			{
				Empty = false;
			}
		}
		if (Empty)
		{
			// TIP Empty
			m_TIPEmpty.gameObject.SetActive(true);
			m_TIPFocusNot.gameObject.SetActive(false);
			m_TIPFocus.gameObject.SetActive(false);
			m_TIPFocusBless.gameObject.SetActive(false);
		}
		else
		{
			// TIP Not Focus
			m_TIPEmpty.gameObject.SetActive(false);
			m_TIPFocusNot.gameObject.SetActive(true);
			// The [C] placeholder is filled with the next star tier in the same 1-based form the
			// star row uses.
			m_TIPFocusNot.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TIP_SHIELD_OPTION).Replace("[C]", (DEF.SHIELDSTAR + 1).ToString());
			m_TIPFocus.gameObject.SetActive(false);
			m_TIPFocusBless.gameObject.SetActive(false);

			m_Tip = 0;
			RefreshTip();
		}
	}
	/// <summary>
	/// Removes the experience of the deselected slot and pulses the ability grid if that crosses a
	/// level boundary. When nothing remains selected it restores the idle layout. It then passes -1
	/// so that only still-focused items count toward the star chance.
	/// </summary>
	public void ExpMinus(int nIndex)
	{
		// Mix Up Star
		int nLevelBefore = DEF.gShieldLevel + (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		m_GetExp -= GetExp(DEF.gShieldNumber, DEF.gShieldHaveList[nIndex]);
		int nLevelCurr = DEF.gShieldLevel + (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		if (nLevelBefore != nLevelCurr)
		{
			m_UITextGrid.Play();
		}

		// The check uses <= rather than == so the pending total is clamped at zero and can never
		// go negative.
		if (m_GetExp <= 0)
		{
			m_GetExp = 0;
			m_GetValue_Gold_Shop = 0;
			m_GetValue_Gold_Monster = 0;
			m_GetValue_Meterial_Monster = 0;
			m_GetValue_Attack = 0;
			m_UILevelUP.gameObject.SetActive(false);
			m_UILevelUPInfoExp.gameObject.SetActive(false);
			m_UIGatchaNormal.gameObject.SetActive(true);
			m_UIGatchaBless.gameObject.SetActive(true);
		}
		RefreshLevelUP(-1);
	}
	/// <summary>
	/// Adds a material to the pending selection. It returns false, with a popup, when more than ten
	/// bless materials would be focused or the current pending total already reaches the cap. The
	/// first accepted material swaps the gatcha buttons for the level-up panel, unless grade-up is
	/// showing.
	/// </summary>
	public bool ExpPlus(int nIndex)
	{
		if ((m_UILevelUP.gameObject.activeSelf == false) && (m_UIGradeUP.gameObject.activeSelf == false))
		{
			m_UILevelUP.gameObject.SetActive(true);
			m_UILevelUPInfoExp.gameObject.SetActive(false);
			m_UIGatchaNormal.gameObject.SetActive(false);
			m_UIGatchaBless.gameObject.SetActive(false);
		}

		// Focus
		if (DEF.gShieldHaveList[nIndex] > 100)
		{
			// Adding a bless material jumps straight to tip page 1, which lists which shield
			// numbers give a star chance.
			m_Tip = 1;
			m_TIPFocusNot.gameObject.SetActive(false);
			m_TIPFocus.gameObject.SetActive(false);
			m_TIPFocusBless.gameObject.SetActive(true);
		}
		else
		{
			m_Tip = 0;
		}
		RefreshTip();

		int nTemp = 0;

		// nIndex
		if (DEF.gShieldHaveList[nIndex] > 100) { nTemp = 1; }

		// Focus Count
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			if ((m_UIItem[i].IsFocus()) && (DEF.gShieldHaveList[i] > 100))
			{
				nTemp++;
			}
		}
		// Bless Only 
		if (nTemp > 10)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_ONLY10_BLESS));
			return false;
		}


		// 최대치 도달
		int nLevelBefore = DEF.gShieldLevel + (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		// The cap check uses the level before this material is added. One material may therefore
		// push the pending total past the cap, and RefreshLevelUP clamps the displayed level.
		if (nLevelBefore >= MAX_LEVEL)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_ALREADY_MAX));
			return false;
		}

		// Mix Up Star
		m_GetExp += GetExp(DEF.gShieldNumber, DEF.gShieldHaveList[nIndex]);

		int nLevelCurr = DEF.gShieldLevel + (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		if (nLevelBefore != nLevelCurr)
		{
			m_UITextGrid.Play();
		}

		RefreshLevelUP( nIndex );
		return true;
	}
	/// <summary>
	/// Asks each item in slot order whether it matches nShield, and stops at the first one whose
	/// FindFocus returns true.
	/// </summary>
	public void FindNext(int nShield)
	{
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			if (m_UIItem[i].FindFocus(nShield))
			{
				break;
			}
		}
	}
	/// <summary>
	/// Redraws the level-up preview from DEF plus m_GetExp: the capped target level, the exp
	/// gained, both gauges, the star chance and the scaled ability text. nIndex names a slot to
	/// include in the chance even if it is not yet focused, or is -1 for none.
	/// </summary>
	private void RefreshLevelUP( int nIndex )
	{
		int nLevelMax = (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		int nLevelAfter = (DEF.gShieldLevel + nLevelMax);
		// Clamped so a pending total that overshoots the cap still previews the maximum level and
		// caps the ability gains.
		nLevelAfter = (nLevelAfter >= MAX_LEVEL) ? MAX_LEVEL : nLevelAfter;
		m_TempStr.Remove(0, m_TempStr.Length); 
		m_TempStr.Append("MAX LV."); m_TempStr.Append(MAX_LEVEL.ToString());
		m_UILevelUPInfo.text = m_TempStr.ToString();

		m_UILevelUPInfoExp.gameObject.SetActive(true);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("EXP +");
		m_TempStr.Append(m_GetExp.ToString() );
		m_UILevelUPInfoExp.text = m_TempStr.ToString(); ;

		// The gauge shows only progress inside the target level, e.g. 1000 + 5000 = 6000 fills to
		// 400/2800.
		m_UILevelUPGage.fillAmount = GetIconGage(DEF.gShieldExp + m_GetExp);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[5DFF00FF]LV.");
		m_TempStr.Append((nLevelAfter + 1).ToString());
		m_UILevel.text = m_TempStr.ToString();

		// Icon Level Gage
		m_UIIconGage.fillAmount = GetIconGage(DEF.gShieldExp + m_GetExp);

		// Below the top tier the chance is for the next star, and the star row previews SHIELDSTAR
		// + 1. At tier 5 the same roll raises the plus level, so the preview shows "+" with
		// gShieldPlus + 1 instead.
		if (DEF.SHIELDSTAR < 5)
		{
			// Star Percent Next
			m_Percent = GetPercentOfChance(nIndex);

			m_TempStr.Remove(0, m_TempStr.Length);
			if(m_Percent>0)
				m_TempStr.Append("[5DFF00FF]");
			// Tenths are split with / and %, e.g. 125 is drawn as "12.5%".
			m_TempStr.Append((m_Percent / 10).ToString());
			m_TempStr.Append(".");
			m_TempStr.Append((m_Percent % 10).ToString());
			m_TempStr.Append("%");
			m_UILevelUPStarInfo.text = m_TempStr.ToString();
			ShowStar(m_UILevelUPStar, DEF.SHIELDSTAR + 1);
			m_UILevelUPStarPlus.gameObject.SetActive(false);
		}
		else
		{
			// FULL 
			// Star Percent Next
			m_Percent = GetPercentOfChance(nIndex);

			m_TempStr.Remove(0, m_TempStr.Length);
			if (m_Percent > 0)
				m_TempStr.Append("[5DFF00FF]");
			m_TempStr.Append((m_Percent / 10).ToString());
			m_TempStr.Append(".");
			m_TempStr.Append((m_Percent % 10).ToString());
			m_TempStr.Append("%");
			m_UILevelUPStarInfo.text = m_TempStr.ToString();
			m_UILevelUPStar[0].gameObject.SetActive(false);

			m_TempStr.Remove(0, m_TempStr.Length); 
			m_TempStr.Append("+"); m_TempStr.Append(DEF.gShieldPlus + 1);
			m_UILevelUPStarPlus.text = m_TempStr.ToString();
			m_UILevelUPStarPlus.gameObject.SetActive(true);
		}

		// Ability 
		m_GetValue_Gold_Shop = GetValueGoldShop(nLevelAfter);
		m_GetValue_Gold_Monster = GetValueGoldMonster(nLevelAfter);
		m_GetValue_Meterial_Monster = GetValueMeterialMonster(nLevelAfter);
		m_GetValue_Attack = GetValueAttack(nLevelAfter);

		float fPlus = 1f + DEF.gShieldPlus * 0.1f;
		m_UIText1_Gold_Monster.text = GLOBAL.SHIELD_ABILITY[1].Replace("[P]", ((long)((DEF.gShieldValue_Gold_Monster + m_GetValue_Gold_Monster) *fPlus)).ToString());
		m_UIText5_Max_Dungeon_Ticket.text = GLOBAL.SHIELD_ABILITY[4].Replace("[P]", DEF.gShieldValue_DungeonTicket.ToString());
		m_UIText2_Gold_Shop.text = GLOBAL.SHIELD_ABILITY[0].Replace("[P]", ((long)((DEF.gShieldValue_Gold_Shop + m_GetValue_Gold_Shop) * fPlus)).ToString());
		m_UIText3_Meterial_Monster.text = GLOBAL.SHIELD_ABILITY[2].Replace("[P]", ((long)((DEF.gShieldValue_Meterial_Monster + m_GetValue_Meterial_Monster) * fPlus)).ToString());
		m_UIText4_Attack_Sword.text = GLOBAL.SHIELD_ABILITY[3].Replace("[P]", ((long)((DEF.gShieldValue_Sword + m_GetValue_Attack) * fPlus)).ToString());
		m_UIText6_Max_Boss_Dungeon.text = GLOBAL.SHIELD_ABILITY[5].Replace("[P]", DEF.gShieldValue_BossDungeon.ToString());

		// The orange highlight is used only when the pending exp actually changes the level.
		if (DEF.gShieldLevel == nLevelAfter)
		{
			RefreshTextColor(false);
		}
		else
		{
			// Change Text (Start)
			RefreshTextColor(true);
		}

		// Level Up !
		if (nLevelAfter < MAX_LEVEL)
		{
			// Skip
		}
		else
		{
			// MAX LEVEL
			m_UILevelUPGage.fillAmount = 1f;
			m_UILevel.text = "[5DFF00FF]MAX";
			m_UIIconGage.fillAmount = 1f;
		}
	}
	public void Close()
	{
		gameObject.SetActive(false);
	}
	// Click Func -------------------------------------------------
	public void OnClick_GatchaNormal()
	{
		m_POPGatcha.Open(false);
	}
	public void OnClick_GatchaBless()
	{
		m_POPGatcha.Open(true);
	}
	public void OnClick_POPShieldList()
	{
		m_POPShieldList.Open();
	}
	/// <summary>
	/// Commits the pending selection. Focused slots are emptied and the items redrawn first, then
	/// the level (capped), ability gains and wrapped exp are written to DEF, a star roll is made,
	/// and the state is saved. The screen itself is redrawn one second later by the coroutine.
	/// </summary>
	public void OnClick_LevelUP()
	{
		m_TouchBlock.gameObject.SetActive(true);
		m_TouchBlock.layer = 9;

		// Effect
		m_FxEffectSuccess.gameObject.SetActive(true);
		m_FxEffectSuccess.Play();
		m_FxGradeEffect.gameObject.SetActive(true);
		m_FxGradeEffect.Play();

		// Remove Focus
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			if (m_UIItem[i].IsFocus() == true)
			{
				// Clearing a slot to 0 also makes it available to AddList, which fills the first
				// zero slot it finds.
				DEF.gShieldHaveList[i] = 0;
			}
		}
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i].Refresh(DEF.gShieldHaveList[i]);
		}
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();

		// Evolution
		DEF.gShieldLevel += (DEF.gShieldExp + m_GetExp) / EXP_MAX;
		DEF.gShieldLevel = (DEF.gShieldLevel >= MAX_LEVEL) ? MAX_LEVEL : DEF.gShieldLevel;
		DEF.gShieldValue_Gold_Shop += m_GetValue_Gold_Shop;
		DEF.gShieldValue_Gold_Monster += m_GetValue_Gold_Monster;
		DEF.gShieldValue_Meterial_Monster += m_GetValue_Meterial_Monster;
		DEF.gShieldValue_Sword += m_GetValue_Attack;

		DEF.gShieldExp += m_GetExp;
		DEF.gShieldExp %= EXP_MAX;

		// Random.Range(0, 10000) % 1000 is uniform over 0 to 999, so m_Percent 60 succeeds on 60
		// of 1000 values, which is 6.0%. A chance of 0 never succeeds. At tier 5 a success raises
		// gShieldPlus, and otherwise it raises SHIELDSTAR, capped at 5.
		if (m_Percent > (UnityEngine.Random.Range(0, 10000) % 1000) )
		{
			// UP STAR ! 
			if (DEF.SHIELDSTAR == 5)
			{
				DEF.gShieldPlus++;
			}
			else
			{
				DEF.SHIELDSTAR++;
				DEF.SHIELDSTAR = (DEF.SHIELDSTAR > 5) ? 5 : DEF.SHIELDSTAR;
			}
			m_UITextGrid.Play();
		}
	
		// Both saves run before the delayed redraw, so the committed state is stored even if the
		// screen closes during the effect.
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		RefreshButton();
		StartCoroutine(RefreshAfterEffect(false));
	}
	/// <summary>
	/// Plays the same effects as a level-up without changing DEF. The delayed redraw also pulses
	/// the icon and tells the field page to update the costume.
	/// </summary>
	public void StartUpgrade()
	{
		m_TouchBlock.gameObject.SetActive(true);
		m_TouchBlock.layer = 9;

		// Effect
		m_FxEffectSuccess.gameObject.SetActive(true);
		m_FxEffectSuccess.Play();
		m_FxGradeEffect.gameObject.SetActive(true);
		m_FxGradeEffect.Play();

		StartCoroutine(RefreshAfterEffect(true));
	}
	/// <summary>
	/// Waits one second so the particle effects can play before Refresh rebuilds the screen and
	/// releases the touch block.
	/// </summary>
	private IEnumerator RefreshAfterEffect(bool nIconEffect)
	{
		// Refresh
		yield return new WaitForSeconds(1.0f);
		if (nIconEffect)
		{
			m_UIIcon.GetComponent<motion_button>().Play();
			m_PageField.ChangeCostume();
		}
		Refresh();
		yield return null;
	}
	public void OnClick_LevelUPCancel()
	{
		Refresh();
	}
	/// <summary>
	/// Steps through the three tip pages and wraps back to 0 after 2.
	/// </summary>
	public void OnClick_ChangeTip()
	{
		m_Tip++;
		m_Tip %= 3;
		RefreshTip();
	}
	private void RefreshTip()
	{
		if (m_Tip == 0)
		{
			// TIP Not Focus
			m_TIPFocusNot.gameObject.SetActive(true);
			m_TIPFocusBless.gameObject.SetActive(false);
			m_TIPFocus.gameObject.SetActive(false);
		}
		else if (m_Tip == 1)
		{
			// TIP 배울수 있는 축복 방패
			m_TIPFocusNot.gameObject.SetActive(false);
			m_TIPFocusBless.gameObject.SetActive(true);
			for (int i = 0; i < m_UITipFocusBlessShield.Length; i++)
			{
				m_UITipFocusBlessShield[i].spriteName = GetIconSprite(DEF.gShieldNumber - i);
			}

			m_TIPFocus.gameObject.SetActive(false);
		}
		else if (m_Tip == 2)
		{
			// TIP 선택되들 방패
			m_TIPFocusNot.gameObject.SetActive(false);
			m_TIPFocusBless.gameObject.SetActive(false);
			m_TIPFocus.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Updates the field page costume and the icon sprite from DEF.gShieldCostume, without a full
	/// Refresh.
	/// </summary>
	public void ChanageShield()
	{
		m_PageField.ChangeCostume();
		m_UIIcon.spriteName = GetIconSprite(DEF.gShieldCostume);
	}
	// Event Func -------------------------------------------------
	public void Init()
	{
		// Widgets are found by fixed hierarchy paths, so renaming any child in the prefab breaks
		// these lookups.
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();

		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UIStar[0] = m_UIName.transform.Find("star_1").GetComponent<UISprite>();
		m_UIStar[1] = m_UIStar[0].transform.Find("star_2").GetComponent<UISprite>();
		m_UIStar[2] = m_UIStar[1].transform.Find("star_3").GetComponent<UISprite>();
		m_UIStar[3] = m_UIStar[2].transform.Find("star_4").GetComponent<UISprite>();
		m_UIStar[4] = m_UIStar[3].transform.Find("star_5").GetComponent<UISprite>();
		m_UIStar[5] = m_UIStar[4].transform.Find("star_6").GetComponent<UISprite>();
		m_UIIcon = transform.Find("icon").Find("image").GetComponent<UISprite>();
		m_UILevel = transform.Find("icon").Find("level").GetComponent<UILabel>();
		m_UINumber = transform.Find("icon").Find("number").GetComponent<UILabel>();
		m_UIPlus = transform.Find("icon").Find("plus").GetComponent<UILabel>();
		m_UIIconGage = transform.Find("icon").Find("gage").GetComponent<UISprite>();
		m_UITextGrid = transform.Find("Grid").GetComponent<motion_button>();
		m_UIText1_Gold_Monster = transform.Find("Grid").Find("gold_monster").GetComponent<UILabel>();
		m_UIText2_Gold_Shop = transform.Find("Grid").Find("gold_shop").GetComponent<UILabel>();
		m_UIText3_Meterial_Monster = transform.Find("Grid").Find("meterial_monster").GetComponent<UILabel>();
		m_UIText4_Attack_Sword = transform.Find("Grid").Find("attack_sword").GetComponent<UILabel>();
		m_UIText5_Max_Dungeon_Ticket = transform.Find("Grid").Find("max_dungeon_ticket").GetComponent<UILabel>();
		m_UIText6_Max_Boss_Dungeon = transform.Find("Grid").Find("max_boss_dungeon").GetComponent<UILabel>();

		m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

		// The template item is cloned once per slot under the same parent and then hidden. Init(i,
		// this) gives each clone its slot index and a link back to this screen.
		scroll_item_shield baseIndex = m_UIGrid.transform.Find("scroll_item_shield").GetComponent<scroll_item_shield>();
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i] = (scroll_item_shield)Instantiate(baseIndex, baseIndex.transform.position, Quaternion.identity);
			m_UIItem[i].transform.parent = baseIndex.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIItem[i].gameObject.SetActive(true);
			m_UIItem[i].Init(i, this);
		}
		baseIndex.gameObject.SetActive(false);

		m_UILevelUP = transform.Find("level_up").GetComponent<UISprite>();
		m_UILevelUPGage = m_UILevelUP.transform.Find("gage").GetComponent<UISprite>();
		m_UILevelUPInfo = m_UILevelUP.transform.Find("level").GetComponent<UILabel>();
		m_UILevelUPInfoExp = m_UILevelUP.transform.Find("exp").GetComponent<UILabel>();
		m_UILevelUPStarInfo = m_UILevelUP.transform.Find("next_percent").GetComponent<UILabel>();
		m_UILevelUPStarPlus = m_UILevelUPStarInfo.transform.Find("plus").GetComponent<UILabel>();
		m_UILevelUPStar[0] = m_UILevelUPStarInfo.transform.Find("star_1").GetComponent<UISprite>();
		m_UILevelUPStar[1] = m_UILevelUPStar[0].transform.Find("star_2").GetComponent<UISprite>();
		m_UILevelUPStar[2] = m_UILevelUPStar[1].transform.Find("star_3").GetComponent<UISprite>();
		m_UILevelUPStar[3] = m_UILevelUPStar[2].transform.Find("star_4").GetComponent<UISprite>();
		m_UILevelUPStar[4] = m_UILevelUPStar[3].transform.Find("star_5").GetComponent<UISprite>();
		m_UILevelUPStar[5] = m_UILevelUPStar[4].transform.Find("star_6").GetComponent<UISprite>();
		m_UIGradeUP = transform.Find("grade_up").GetComponent<UISprite>();
		m_UIGatchaNormal = transform.Find("gatcha_normal").GetComponent<UISprite>();
		m_UIGatchaBless = transform.Find("gatcha_blessing").GetComponent<UISprite>();

		m_POPGradeUP = transform.Find("pop_shield_gradeup").GetComponent<pop_shield_gradeup>();
		m_POPGradeUP.Init(this);
		m_POPGatcha = transform.Find("pop_shield_gatcha").GetComponent<pop_shield_gatcha>();
		m_POPGatcha.Init(this);
		m_POPShieldList = transform.Find("pop_shield_list").GetComponent<pop_shield_list>();
		m_POPShieldList.Init(this);

		m_TIPEmpty = transform.Find("tip").Find("text_empty").GetComponent<UILabel>();
		m_TIPFocusNot = transform.Find("tip").Find("text_not_focus").GetComponent<UILabel>();
		m_TIPFocus = transform.Find("tip").Find("text_focus").GetComponent<UILabel>();
		m_TIPFocusBless = transform.Find("tip").Find("text_star_percent").GetComponent<UILabel>();
		m_FxEffectSuccess = transform.Find("fx_success").GetComponent<ParticleSystem>();
		m_FxGradeEffect = transform.Find("explode_grade").GetComponent<ParticleSystem>();
		m_TouchBlock = transform.Find("LayerUI2_TouchBlock").gameObject;
		for (int i = 0; i < m_UITipFocusBlessShield.Length; i++)
		{
			m_UITipFocusBlessShield[i] = m_TIPFocusBless.transform.Find("Grid").Find("icon_lv"+i).GetComponent<UISprite>();
		}
	}
	// Static Func -------------------------------------------------
	public static int MAX_LEVEL
	{
		get
		{
			if (DEF.gShieldNumber >= 21)
				return 1000;
			else
				return 20 + (DEF.gShieldNumber-11)*5;
		}
	}
	/// <summary>
	/// Experience from spending material code nUse on shield nNow, keyed by how many numbers lower
	/// the material's shield (nUse % 100) is. Each step down halves the value from 10000, and bless
	/// codes above 100 double it. For example, shield 15 fed material 13 gives 2500, and bless 113
	/// gives 5000. Offsets outside 0 to 9 give 0.
	/// </summary>
	private int GetExp(int nNow, int nUse)
	{
		int nTemp = nUse % 100;
		int nMaterialScarce = 1; // 희귀 재료
		if (nUse > 100)
		{
			nMaterialScarce = 2; // 축복 재료
		}
		switch (nNow - nTemp)
		{
			case (int)0 : return 10000 * nMaterialScarce;
			case (int)1 : return 5000 * nMaterialScarce;
			case (int)2 : return 2500 * nMaterialScarce;
			case (int)3 : return 1250 * nMaterialScarce;
			case (int)4 : return 625 * nMaterialScarce;
			case (int)5 : return 313 * nMaterialScarce;
			case (int)6 : return 156 * nMaterialScarce;
			case (int)7 : return 78 * nMaterialScarce;
			case (int)8 : return 39 * nMaterialScarce;
			case (int)9 : return 20 * nMaterialScarce;
		}
		return 0 * nMaterialScarce;
	}
	/// <summary>
	/// Star-chance contribution in tenths of a percent, using the same offset as GetExp. Only bless
	/// codes above 100 give any chance, e.g. 60 (6.0%) at the same number and 1 at nine below.
	/// </summary>
	private int GetPercent(int nNow, int nUse)
	{
		int nTemp = nUse % 100;
		if (nUse > 100)
		{
			switch (nNow - nTemp)
			{
				case (int)0: return 60;
				case (int)1: return 40; 
				case (int)2: return 20; 
				case (int)3: return 8; 
				case (int)4: return 6; 
				case (int)5: return 5;
				case (int)6: return 4;
				case (int)7: return 3;
				case (int)8: return 2;
				case (int)9: return 1;
			}
		}
		return 0;
	}
	/// <summary>
	/// Sums the chance of every focused slot, plus the slot nIndex when it is a valid index.
	/// Passing -1 counts only focused items.
	/// </summary>
	private int GetPercentOfChance(int nIndex)
	{
		int nTemp = 0;
		for (int i = 0; i < m_UIItem.Length; i++)
		{
			if (m_UIItem[i].IsFocus() || (nIndex == i))
			{
				nTemp += GetPercent(DEF.gShieldNumber, DEF.gShieldHaveList[i]);
			}
		}
		return nTemp;
	}
	
	/// <summary>
	/// Places each result code into the first empty (0) slot, scanning from the start each time. A
	/// result finds no place and is not stored once every slot is taken.
	/// </summary>
	public void AddList(int[] nResult)
	{
		for (int i = 0; i < nResult.Length; i++)
		{
			for (int k = 0; k < DEF.gShieldHaveList.Length; k++)
			{
				if (DEF.gShieldHaveList[k] == 0)
				{
					DEF.gShieldHaveList[k] = nResult[i];
					break;
				}
			}
		}
	}
	/// <summary>
	/// Hides every star, then shows nStar + 1 of them, capped at the array length, so tier 0 shows
	/// one star and tier 5 shows six.
	/// </summary>
	public static void ShowStar(UISprite[] m_UIStar, int nStar)
	{
		// Star Sprite Set
		for (int i = 0; i < m_UIStar.Length; i++)
		{
			m_UIStar[i].gameObject.SetActive(false);
		}
		int nTemp = nStar + 1;
		nTemp = (nTemp > m_UIStar.Length) ? m_UIStar.Length : nTemp;
		for (int i = 0; i < nTemp; i++)
		{
			m_UIStar[i].gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Builds the icon sprite name by appending the number to a fixed prefix.
	/// </summary>
	public static string GetIconSprite( int nIndex ) 
	{
		StringBuilder temp = new StringBuilder();
		temp.Remove(0, temp.Length);
		temp.Append("defence_icon_");
		temp.Append(nIndex.ToString());
		return temp.ToString();
	}
	/// <summary>
	/// Fraction of the current level's exp. The divisor equals EXP_MAX, e.g. 4200 gives 1400 / 2800
	/// = 0.5.
	/// </summary>
	public static float GetIconGage(int nExp)
	{
		float fGage = (nExp % EXP_MAX);
		fGage /= 2800f;
		return fGage;
	}
	/// <summary>
	/// Monster gold bonus scaled by the plus multiplier. The tier-0 check passes for any
	/// non-negative star count.
	/// </summary>
	public static long GetShieldBonus_MONSTERGOLD()
	{
		if (DEF.SHIELDSTAR >= 0)
		{
			float fTemp = 1f + DEF.gShieldPlus * 0.1f;
			return (long)((float)DEF.gShieldValue_Gold_Monster * fTemp);
		}
		return 0;
	}
	/// <summary>
	/// The ticket bonus unlocks at tier 1 and is never scaled by the plus level.
	/// </summary>
	public static int GetShieldBonus_DungeonTicket()
	{
		if (DEF.SHIELDSTAR >= 1)// UPGRADE AFTER 
		{
			return DEF.gShieldValue_DungeonTicket;
		}
		return 0;
	}
	public static long GetShieldBonus_SHOPGOLD()
	{
		if (DEF.SHIELDSTAR >= 2)
		{
			float fTemp = 1f + DEF.gShieldPlus * 0.1f;
			return (long)((float)DEF.gShieldValue_Gold_Shop * fTemp);
		}
		return 0;
	}
	public static long GetShieldBonus_METERIAL()
	{
		if (DEF.SHIELDSTAR >= 3)
		{
			float fTemp = 1f + DEF.gShieldPlus * 0.1f;
			return (long)((float)DEF.gShieldValue_Meterial_Monster * fTemp);
		}
		return 0;
	}
	public static long GetShieldBonus_ATT()
	{
		if (DEF.SHIELDSTAR >= 4)
		{
			float fTemp = 1f + DEF.gShieldPlus * 0.1f;
			return (long)((float)DEF.gShieldValue_Sword * fTemp);
		}
		return 0;
	}
	/// <summary>
	/// The boss bonus unlocks only at tier 5 and, like the ticket bonus, is returned unscaled.
	/// </summary>
	public static int GetShieldBonus_BOSS()
	{
		int nBonusTemp = 0;
		if (DEF.SHIELDSTAR >= 5)
		{
			nBonusTemp = DEF.gShieldValue_BossDungeon;
		}
		return nBonusTemp;
	}
}
