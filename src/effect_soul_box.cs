using UnityEngine;

/// <summary>
/// One of the four treasure boxes on the soul shop popup. It shows whether the player holds box
/// nIndex (DEF.gSoulBox).
/// </summary>
public class effect_soul_box : MonoBehaviour
{
	int				m_Index;
	pop_soul_shop	m_POPShop;
	UISprite		m_UIBox;

	public void Init(int nIndex, pop_soul_shop nPOPShop)
	{
		m_Index = nIndex;
		m_POPShop = nPOPShop;
		m_UIBox = transform.GetComponent<UISprite>();

		m_UIBox.alpha = DEF.gSoulBox[m_Index] > 0 ? 1f : 0.2f;
	}
}
