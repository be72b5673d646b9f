using UnityEngine;

/// <summary>
/// A row of star (grade) sprites cloned from the child "star": Show(count, center, gap) shows
/// count of them, gap apart (0 takes the sprite's width), centred on this object or starting at
/// it.
/// </summary>
public class ug_arrow : MonoBehaviour
{
	const int MAX_STAR = 12;

	UISprite[]	m_UIStar;
	Vector3		m_TempVec;

	/// <summary>
	/// Clones the stars; Show does it itself the first time.
	/// </summary>
	public void Load()
	{
		if(m_UIStar != null)
			return;

		UISprite uiStar = transform.Find("star").GetComponent<UISprite>();
		m_UIStar = new UISprite[MAX_STAR];
		for(int i = 0; i < m_UIStar.Length; i++)
		{
			m_UIStar[i] = (UISprite)Instantiate(uiStar, uiStar.transform.position, Quaternion.identity);
			m_UIStar[i].transform.parent = uiStar.transform.parent;
			m_UIStar[i].transform.localScale = new Vector3(1, 1, 1);
			m_UIStar[i].gameObject.SetActive(false);
		}
		uiStar.gameObject.SetActive(false);
	}

	public void Show(int nCount, bool nCenter, int nGap = 12)
	{
		Load();

		int nWidth = nGap > 0 ? nGap : m_UIStar[0].width;
		nCount = nCount > MAX_STAR ? MAX_STAR : nCount;

		// Centred, three stars 12 apart sit at -12, 0 and 12.
		float fStart = nCenter ? -(nCount - 1) * nWidth * 0.5f : 0f;
		for(int i = 0; i < m_UIStar.Length; i++)
		{
			if(i < nCount)
			{
				m_UIStar[i].gameObject.SetActive(true);
				m_TempVec.Set(fStart + i * nWidth, 0f, 0f);
				m_UIStar[i].transform.localPosition = m_TempVec;
			}
			else
			{
				m_UIStar[i].gameObject.SetActive(false);
			}
		}
	}
}
