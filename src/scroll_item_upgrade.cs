using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// One row of the honor upgrade list in in_page_upgrade: the upgrade at Index with its name, level
/// and price. Rows 0 to 4 are bought with cash one level a tap; the other rows with honor, taking
/// DEF.gEmbleUPStep levels a tap (the "+ LV." setting), capped at the row's maximum.
/// </summary>
public class scroll_item_upgrade : MonoBehaviour
{
	int					m_Index;
	in_page_upgrade		m_InPage;
	pop					m_POP;

	UISprite			m_UIIcon;
	UILabel				m_UIName;
	UILabel				m_UIText;
	UILabel				m_UILevel;
	UISprite			m_UIButton;
	UILabel				m_UIPrice;
	UISprite			m_UIPriceCash;
	UISprite			m_UIPriceEmble;
	UILabel				m_UIMax;
	UISprite			m_UIEffect;

	/// <summary>
	/// Levels one tap buys and what they cost together, as shown on the button.
	/// </summary>
	long				m_UpCount;
	long				m_Step;
	BigInteger			m_Price = 0;
	long				m_Cash;
	int					m_UPEffect;

	StringBuilder m_TempStr = new StringBuilder();

	public int Index
	{
		get { return m_Index; }
	}

	/// <summary>
	/// Rows 0 to 4 are paid in cash, the rest in honor.
	/// </summary>
	bool IsCash
	{
		get { return m_Index <= 4; }
	}

	public void Refresh()
	{
		long nLevel = DEF.getHeroUpgrade(m_Index);
		long nMax = DEF_Balancing_Emble.getHeroUpgradeMax(m_Index);
		m_Step = DEF.gEmbleUPStep;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("emble_up_");
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIName.text = GLOBAL.EMBLE_UP_NAME[m_Index];
		m_UIText.text = GLOBAL.EMBLE_UP_TEXT[m_Index];

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(nLevel.ToString());
		m_UILevel.text = m_TempStr.ToString();

		if(nLevel >= nMax)
		{
			m_UpCount = 0;
			m_UIButton.gameObject.SetActive(false);
			m_UIMax.gameObject.SetActive(true);
			return;
		}
		m_UIButton.gameObject.SetActive(true);
		m_UIMax.gameObject.SetActive(false);

		// The step is 1 for cash rows; honor rows take the page's step, but never past the maximum.
		m_UpCount = 1;
		if(!IsCash)
		{
			m_UpCount = DEF.gEmbleUPStep;
			if(m_UpCount > nMax - nLevel)
				m_UpCount = nMax - nLevel;
		}

		// The price of the current level, once per level bought.
		if(IsCash)
		{
			m_Cash = DEF_Balancing_Emble.getHeroUpgradeCash(m_Index, nLevel);
			m_Price = m_Cash;
		}
		else
		{
			m_Price = DEF_Balancing_Emble.getHeroUpgradeHonor(m_Index, nLevel);
			m_Price *= m_UpCount;
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("+");
		m_TempStr.Append(m_UpCount.ToString());
		m_TempStr.Append("  ");
		m_TempStr.Append(DEF_String.ShowShort(m_Price.ToString()));
		m_UIPrice.text = m_TempStr.ToString();

		m_UIPriceCash.gameObject.SetActive(IsCash);
		m_UIPriceEmble.gameObject.SetActive(!IsCash);
	}

	bool CanPay()
	{
		if(IsCash)
			return DEF.Cash >= m_Cash;
		return DEF.Emble >= m_Price;
	}

	/// <summary>
	/// Pays the shown price and adds the shown levels. Returns false at the maximum or when the
	/// player cannot pay, which ends a held button's run.
	/// </summary>
	bool LevelUP()
	{
		if(m_UpCount <= 0 || !CanPay())
			return false;

		if(IsCash)
			DEF.UseCash(-m_Cash);
		else
			DEF.UseEmble(0 - m_Price);

		DEF.gHeroUpgrade[m_Index] += m_UpCount;
		DEF_MISSION.MissionComplete(5);

		// An honor level-up advances the tutorial from talk step 3 to step 103.
		if(!IsCash && DEF.gTutorialTalkBox == 3)
		{
			DEF.gTutorialTalkBox = 103;
		}

		// Gold, damage and shop values cached by the balancing code depend on these levels.
		DEF_Balancing.AllDataRefresh();

		m_UPEffect = 1;
		Refresh();
		return true;
	}

	public void OnClick_LevelUP()
	{
		if(LevelUP())
		{
			DEF.SAVE();
		}
		else if(m_UpCount > 0)
		{
			m_POP.Open(IsCash ? "alert_less_cash" : "alert_less_emble");
		}
	}

	/// <summary>
	/// Called by the held button: levels up nPressCount + 1 times, at most 12 in one call, and
	/// stops at the first refusal.
	/// </summary>
	public bool Auto_LevelUP(int nPressCount)
	{
		int nCount = nPressCount + 1;
		nCount = nCount > 12 ? 12 : nCount;
		for(int i = 0; i < nCount; i++)
		{
			if(!LevelUP())
				return false;
		}
		return true;
	}

	/// <summary>
	/// Called twice: once when the row is cloned and again from in_page_upgrade.Load after the save
	/// is read, so the labels show the loaded levels.
	/// </summary>
	public void Init(int nIndex, in_page_upgrade nInPage)
	{
		m_Index = nIndex;
		m_InPage = nInPage;

		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UIText = transform.Find("text").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIPrice = m_UIButton.transform.Find("price").GetComponent<UILabel>();
		m_UIPriceCash = m_UIButton.transform.Find("icon_cash").GetComponent<UISprite>();
		m_UIPriceEmble = m_UIButton.transform.Find("icon_emble").GetComponent<UISprite>();
		m_UIMax = transform.Find("max").GetComponent<UILabel>();
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		m_UIEffect.gameObject.SetActive(false);

		Refresh();
	}

	void Update()
	{
		// The page's "+ LV." buttons change the step; the row then shows and takes the new one.
		if(m_Step != DEF.gEmbleUPStep)
			Refresh();

		// Dims the button while the price cannot be paid.
		if(m_UIButton.gameObject.activeSelf)
		{
			float fAlpha = CanPay() ? 1f : 0.2f;
			if(m_UIButton.alpha != fAlpha)
				m_UIButton.alpha = fAlpha;
		}

		// A flash of nine frames after each level-up, as on the pet rows.
		if(m_UPEffect > 0)
		{
			m_UPEffect++;
			m_UIEffect.gameObject.SetActive(true);
			m_UIEffect.alpha = 0.2f - m_UPEffect * 0.02f;
			if(m_UPEffect == 10)
			{
				m_UPEffect = 0;
				m_UIEffect.alpha = 1f;
				m_UIEffect.gameObject.SetActive(false);
			}
		}
	}
}
