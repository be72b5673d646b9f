/*
 * Count builds its sprites on first use, then sets the icon for the chosen kind and hands eight
 * cloned digit sprites to UG.DrawNum.
 */
using UnityEngine;

/// <summary>
/// A count drawn with digit sprites (UG.DrawNum) after a currency icon.
/// </summary>
public class ug_drawcash : MonoBehaviour
{
	public enum ICON
	{
		CASH,
	}

	const int MAX_DIGIT = 8;

	UISprite	m_UIIcon;
	UISprite[]	m_UINum;

	public void Count(int nCount, ICON nIcon)
	{
		// m_UINum stays null until Load runs, so it marks whether the clones exist and keeps them
		// from being made twice.
		if(m_UINum == null)
			Load();

		if(nIcon == ICON.CASH)
			m_UIIcon.spriteName = "icon_cash";

		UG.DrawNum(m_UINum, nCount, "num_");
	}

	void Load()
	{
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();

		UISprite uiNum = transform.Find("num").GetComponent<UISprite>();
		m_UINum = new UISprite[MAX_DIGIT];
		for(int i = 0; i < m_UINum.Length; i++)
		{
			m_UINum[i] = (UISprite)Instantiate(uiNum, uiNum.transform.position, Quaternion.identity);
			m_UINum[i].transform.parent = uiNum.transform.parent;
			m_UINum[i].transform.localScale = new Vector3(1, 1, 1);
		}
		uiNum.gameObject.SetActive(false);
	}
}
