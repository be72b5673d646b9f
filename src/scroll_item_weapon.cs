using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// One row of a weapon list in page_hero (sword, necklace or shield): the weapon of level Index.
/// Rows up to the hero's level are owned; the row just above it is the next upgrade, and the rest
/// are locked. The next row is first unlocked with the jewels its level needs (DEF weapon lock),
/// then its button opens pop_weapon_upgrade, which takes the gold and raises the level.
/// </summary>
public class scroll_item_weapon : MonoBehaviour
{
	int					m_Index;
	DEF.WEAPON			m_Weapon;

	scroll_item_motion	m_Motion;
	pop_weapon_upgrade	m_POPUpgrade;

	UISprite			m_UIIcon;
	UILabel				m_UIName;
	UILabel				m_UILevel;
	UILabel				m_UIInfo;
	UISprite			m_UIFocus;
	UISprite			m_UINew;
	UISprite			m_UILock;
	UISprite			m_UIHave;
	UISprite			m_UIButton;
	UILabel				m_UICoin;
	UISprite			m_UIJewel;
	UILabel				m_UIJewelCount;

	/// <summary>
	/// What the next row needs, read in RefreshInfo: the jewel sort and count to unlock it, and
	/// the gold of the upgrade once unlocked. m_IsNext is false on every other row.
	/// </summary>
	bool				m_IsNext;
	bool				m_Unlocked;
	int					m_NeedJewel;
	BigInteger			m_NeedJewelCount = 0;
	BigInteger			m_NeedCoin = 0;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// True on the next row when the player can pay its current step: the jewels while it is
	/// locked, the gold once it is unlocked.
	/// </summary>
	public bool CheckNew
	{
		get
		{
			if(!m_IsNext)
				return false;
			if(m_Unlocked)
				return DEF.Coin >= m_NeedCoin;
			return DEF.gJewel[m_NeedJewel] >= m_NeedJewelCount;
		}
	}

	public void RefreshInfo()
	{
		int nPlus = DEF.GetHeroWeaponPlus(m_Weapon);
		int nLock = DEF.GetHeroWeaponLock(m_Weapon);

		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Weapon == DEF.WEAPON.SWORD)
			m_TempStr.Append("w_sword_");
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
			m_TempStr.Append("neckless_");
		else
			m_TempStr.Append("defense_");
		// Sprites and levels are one-based, so row 0 shows "LV.1".
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIName.text = DEF_Balancing_Weapon.getName(m_Weapon, m_Index);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((m_Index + 1).ToString());
		m_UILevel.text = m_TempStr.ToString();

		// The same ability text as pop_weapon_upgrade.
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Weapon == DEF.WEAPON.SWORD)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_POWER);
			m_TempStr.Append("\n");
			m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Weapon.getSwordATT(m_Index).ToString()));
		}
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_SPD);
			m_TempStr.Append("\n+");
			m_TempStr.Append(DEF_Balancing_Weapon.getSPDString(m_Index));
			m_TempStr.Append("%");
		}
		else
		{
			m_TempStr.Append(GLOBAL.WORD_DUNGEON_TIME);
			m_TempStr.Append("\n+");
			m_TempStr.Append(m_Index * 10);
			m_TempStr.Append("%");
		}
		m_UIInfo.text = m_TempStr.ToString();

		m_IsNext = false;
		m_Unlocked = false;
		m_UIButton.gameObject.SetActive(false);

		if(m_Index <= nPlus)
		{
			// Owned.
			m_UIIcon.color = UG.COLOR(255, 255, 255);
			m_UILock.gameObject.SetActive(false);
			m_UIHave.gameObject.SetActive(true);
		}
		else if(m_Index == nPlus + 1)
		{
			m_UIIcon.color = UG.COLOR(255, 255, 255);
			m_UILock.gameObject.SetActive(false);
			m_UIHave.gameObject.SetActive(false);

			// Past the end of the material table the row stays as it is, with no button.
			BigInteger[,] nNeed = DEF_Balancing_Weapon.getNeedWeaponUPCount(m_Weapon);
			if(nNeed != null)
			{
				m_IsNext = true;
				m_Unlocked = nLock >= m_Index;
				m_NeedJewel = int.Parse(nNeed[0, 0].ToString());
				m_NeedJewelCount = DEF_Balancing_Weapon.getJewelCountByEffect(nNeed[0, 1], m_Weapon);
				m_NeedCoin = DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon);

				m_UIButton.gameObject.SetActive(true);
				if(m_Unlocked)
				{
					m_UIJewel.gameObject.SetActive(false);
					m_UICoin.gameObject.SetActive(true);
					m_UICoin.text = DEF_String.ShowShort(m_NeedCoin.ToString());
				}
				else
				{
					m_UICoin.gameObject.SetActive(false);
					m_UIJewel.gameObject.SetActive(true);
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("jewel_");
					m_TempStr.Append((m_NeedJewel + 1).ToString());
					m_UIJewel.spriteName = m_TempStr.ToString();
					m_UIJewelCount.text = DEF_String.ShowShort(m_NeedJewelCount.ToString());
				}
			}
		}
		else
		{
			m_UIIcon.color = UG.COLOR(100, 100, 100);
			m_UILock.gameObject.SetActive(true);
			m_UIHave.gameObject.SetActive(false);
		}

		m_UINew.gameObject.SetActive(CheckNew);
	}

	/// <summary>
	/// Pays the jewels of a locked next row and records the lock; returns false when the row is
	/// not a locked next row or the jewels are short.
	/// </summary>
	bool Unlock()
	{
		if(!m_IsNext || m_Unlocked)
			return false;
		if(DEF.gJewel[m_NeedJewel] < m_NeedJewelCount)
			return false;

		DEF.gJewel[m_NeedJewel] -= m_NeedJewelCount;
		DEF.SetHeroWeaponLock(m_Weapon, m_Index);
		DEF.SAVE();

		RefreshInfo();
		return true;
	}

	/// <summary>
	/// The row's button: a locked next row is unlocked with its jewels, and an unlocked one opens
	/// the upgrade popup for the gold.
	/// </summary>
	public void OnClick_Upgrade()
	{
		if(!m_IsNext)
			return;

		if(!m_Unlocked)
			Unlock();

		if(m_Unlocked)
			m_POPUpgrade.Open(m_Weapon);
	}

	/// <summary>
	/// Called every frame by page_hero while auto is on: unlocks the row by itself when its jewels
	/// are there, and reports whether it is still new, that is, whether its gold can be paid.
	/// </summary>
	public bool OnClick_CheckNew()
	{
		Unlock();
		return CheckNew;
	}

	public void RefreshFocus(int nFocus)
	{
		m_UIFocus.gameObject.SetActive(m_Index == nFocus);
	}

	/// <summary>
	/// After a rebirth the levels start over, so every row is drawn again.
	/// </summary>
	public void AfterReset()
	{
		RefreshInfo();
		if(m_Weapon == DEF.WEAPON.SWORD)
			RefreshFocus(page_hero.gSword);
	}

	public void MoveEffect()
	{
		m_Motion.MoveEffect();
	}

	public void Init(int nIndex, DEF.WEAPON nWeapon)
	{
		m_Index = nIndex;
		m_Weapon = nWeapon;

		m_Motion = transform.GetComponent<scroll_item_motion>();
		m_POPUpgrade = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").Find("pop_weapon_upgrade").GetComponent<pop_weapon_upgrade>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIInfo = transform.Find("info").GetComponent<UILabel>();
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		m_UINew = transform.Find("new").GetComponent<UISprite>();
		m_UILock = transform.Find("lock").GetComponent<UISprite>();
		m_UIHave = transform.Find("have").GetComponent<UISprite>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UICoin = m_UIButton.transform.Find("coin").GetComponent<UILabel>();
		m_UIJewel = m_UIButton.transform.Find("jewel").GetComponent<UISprite>();
		m_UIJewelCount = m_UIJewel.transform.Find("count").GetComponent<UILabel>();

		m_UIFocus.gameObject.SetActive(false);

		RefreshInfo();
	}

	void Update()
	{
		// The new mark and the button's dimming follow the player's jewels and gold.
		if(m_IsNext)
		{
			bool bNew = CheckNew;
			if(m_UINew.gameObject.activeSelf != bNew)
				m_UINew.gameObject.SetActive(bNew);

			float fAlpha = bNew ? 1f : 0.2f;
			if(m_UIButton.alpha != fAlpha)
				m_UIButton.alpha = fAlpha;
		}
	}
}
