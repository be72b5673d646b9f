using UnityEngine;

/// <summary>
/// The blessing (passive skill) popup: four icon_skill_passive rows, one per blessing (gold,
/// monster gold, jewel, honor), each showing its time left from DEF.gSkillPassiveTime. page_field
/// keeps their times running while the popup is closed.
/// </summary>
public class pop_skill_passive : MonoBehaviour
{
	page_field				m_PageField;
	icon_skill_passive[]	m_UIIcon;
	UISprite				m_UIFocus;
	int						m_Focus;

	/// <summary>
	/// Marks the blessing the player picked.
	/// </summary>
	public void SetFocus(int nIndex)
	{
		m_Focus = nIndex;
		m_UIFocus.transform.localPosition = m_UIIcon[m_Focus].transform.localPosition;
	}

	public void RefreshData()
	{
		for(int i = 0; i < m_UIIcon.Length; i++)
		{
			m_UIIcon[i].Refresh();
		}
	}

	public void RefreshTime()
	{
		for(int i = 0; i < m_UIIcon.Length; i++)
		{
			m_UIIcon[i].RefreshTime();
		}
	}

	public void Init(page_field nPageField)
	{
		m_PageField = nPageField;

		m_UIIcon = new icon_skill_passive[4];
		for(int i = 0; i < m_UIIcon.Length; i++)
		{
			m_UIIcon[i] = transform.Find("pop").Find("icon_" + (i + 1)).GetComponent<icon_skill_passive>();
			m_UIIcon[i].Init(i, this);
		}
		m_UIFocus = transform.Find("pop").Find("focus").GetComponent<UISprite>();

		RefreshData();
		SetFocus(0);

		gameObject.SetActive(false);
	}
}
