using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// One shop (building) row of page_village. A shop opens once the one before it is built; its
/// button buys the next level for gold. A built shop sells over getVillage_Time seconds and then
/// pays getVillage_GetGold: shops with a manager (index below gVillageManager) start again by
/// themselves, the others wait for a tap (OnClick_SaveOnce).
/// </summary>
public class scroll_item_village : MonoBehaviour
{
	int					m_Index;
	/// <summary>
	/// True for the single row shown in the "scroll_max" view rather than in the list.
	/// </summary>
	bool				m_MaxItem;

	page_village		m_PageVillage;
	scroll_item_motion	m_Motion;

	UISprite			m_UIIcon;
	UILabel				m_UIName;
	UILabel				m_UILevel;
	UILabel				m_UIGold;
	UISprite			m_UIGage;
	UISprite			m_UIManager;
	UISprite			m_UILock;
	UISprite			m_UIButton;
	UILabel				m_UIPrice;
	UISprite			m_UIEffect;

	BigInteger			m_Price = 0;
	int					m_UPEffect;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Shop 0 is always open to build; every other shop needs the one before it.
	/// </summary>
	bool IsOpen
	{
		get { return m_Index == 0 || DEF.VillageBuildingLevel(m_Index - 1) > 0; }
	}

	public void Refresh()
	{
		int nLevel = DEF.VillageBuildingLevel(m_Index);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("shop_");
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIName.text = GLOBAL.VILLAGE_NAME[m_Index];

		m_TempStr.Remove(0, m_TempStr.Length);
		if(nLevel > 0)
		{
			m_TempStr.Append("LV.");
			m_TempStr.Append(nLevel.ToString());
		}
		m_UILevel.text = m_TempStr.ToString();

		// A built shop shows what one sale pays; an unbuilt one what its first level will add.
		if(nLevel > 0)
			m_UIGold.text = DEF_String.ShowShort(DEF_Balancing_Village.getVillage_GetGold(m_Index, false).ToString());
		else
			m_UIGold.text = DEF_String.ShowShort(DEF_Balancing_Village.getVillage_GetGold(m_Index, true).ToString());

		m_UIManager.gameObject.SetActive(nLevel > 0 && m_Index < DEF.gVillageManager);
		m_UIIcon.color = nLevel > 0 ? UG.COLOR(255, 255, 255) : UG.COLOR(100, 100, 100);

		if(IsOpen)
		{
			m_UILock.gameObject.SetActive(false);
			m_UIButton.gameObject.SetActive(true);
			// Level 0 gives the opening price.
			m_Price = DEF_Balancing_Village.getVillage_UpgradeGold(m_Index, nLevel);
			m_UIPrice.text = DEF_String.ShowShort(m_Price.ToString());
		}
		else
		{
			m_UILock.gameObject.SetActive(true);
			m_UIButton.gameObject.SetActive(false);
		}

		if(nLevel == 0)
			m_UIGage.fillAmount = 0f;
	}

	/// <summary>
	/// Buys the next level for the shown gold. Opening a shop that already has its manager starts
	/// its sale at once, as hiring a manager does for a built shop.
	/// </summary>
	public void OnClick_UP()
	{
		if(!IsOpen)
			return;
		if(DEF.Coin < m_Price)
			return;

		int nLevel = DEF.VillageBuildingLevel(m_Index);

		DEF.MinusCoin(m_Price);
		DEF.SetVillageBuildingLevel(m_Index, nLevel + 1);
		DEF_Balancing_Village.setVillage_GetGold(m_Index);

		if(nLevel == 0 && m_Index < DEF.gVillageManager && DEF.GetBuildingTime(m_Index) == 0)
			DEF.SetBuildingTime(m_Index, DEF.GetSystemTime());

		DEF.SAVE();

		m_UPEffect = 1;
		// A new shop unlocks the next row and changes the manager count, so the page redraws all
		// rows; a plain level-up only this one.
		if(nLevel == 0)
			m_PageVillage.RefreshManagerIcon();
		else
			Refresh();
	}

	/// <summary>
	/// Starts one sale of a built shop that is not selling.
	/// </summary>
	public void OnClick_SaveOnce()
	{
		if(DEF.VillageBuildingLevel(m_Index) > 0 && DEF.GetBuildingTime(m_Index) == 0)
		{
			DEF.SetBuildingTime(m_Index, DEF.GetSystemTime());
			DEF.SAVE();
		}
	}

	/// <summary>
	/// Runs every frame from page_field, open page or not: fills the gauge with the running sale
	/// and pays its gold when the sale time has passed. Times are system ticks, ten million a
	/// second.
	/// </summary>
	public void UpdateGage()
	{
		if(DEF.VillageBuildingLevel(m_Index) == 0)
			return;

		long nStart = DEF.GetBuildingTime(m_Index);
		if(nStart == 0)
		{
			if(m_UIGage.fillAmount != 0f)
				m_UIGage.fillAmount = 0f;
			return;
		}

		long nNow = DEF.GetSystemTime();
		double nPass = (nNow - nStart) / 10000000.0;
		double nTime = DEF_Balancing_Village.getVillage_Time(m_Index);

		if(nPass >= nTime)
		{
			DEF.PlusCoin(DEF_Balancing_Village.getVillage_GetGold(m_Index, false));
			if(m_Index == 3)
				DEF_EVENT.DoEvent(DEF_EVENT.EVENT1_SHOP);
			// A managed shop sells again at once; the others stop until tapped.
			if(m_Index < DEF.gVillageManager)
				DEF.SetBuildingTime(m_Index, nNow);
			else
				DEF.SetBuildingTime(m_Index, 0);
			m_UIGage.fillAmount = 0f;
			return;
		}

		m_UIGage.fillAmount = (float)(nPass / nTime);
	}

	/// <summary>
	/// Stops the row's effects while a rebirth resets the village.
	/// </summary>
	public void ResetOff()
	{
		m_UPEffect = 0;
		m_UIEffect.gameObject.SetActive(false);
		m_UIGage.fillAmount = 0f;
	}

	public void AfterReset()
	{
		ResetOff();
		Refresh();
	}

	public void MoveEffect()
	{
		m_Motion.MoveEffect();
	}

	public void Init(int nIndex, bool nMaxItem)
	{
		m_Index = nIndex;
		m_MaxItem = nMaxItem;

		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		m_Motion = transform.GetComponent<scroll_item_motion>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIGold = transform.Find("gold").GetComponent<UILabel>();
		m_UIGage = transform.Find("gage").GetComponent<UISprite>();
		m_UIManager = transform.Find("manager").GetComponent<UISprite>();
		m_UILock = transform.Find("lock").GetComponent<UISprite>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIPrice = m_UIButton.transform.Find("coin").GetComponent<UILabel>();
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		m_UIEffect.gameObject.SetActive(false);

		Refresh();
	}

	void Update()
	{
		if(m_UIButton.gameObject.activeSelf)
		{
			float fAlpha = DEF.Coin >= m_Price ? 1f : 0.2f;
			if(m_UIButton.alpha != fAlpha)
				m_UIButton.alpha = fAlpha;
		}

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
