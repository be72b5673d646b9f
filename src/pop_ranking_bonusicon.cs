using UnityEngine;
using System.Text;

/// <summary>
/// The small bonus badge ("best") on the ranking screen: the gold and honor-point bonus of the
/// player's ranking level. Init clears it when a new season starts; Refresh shows the level's bonus
/// once the ranking reply has come.
/// </summary>
public class pop_ranking_bonusicon : MonoBehaviour {

	UILabel		m_UIGold;
	UILabel		m_UIEmble;

	StringBuilder	m_TempStr = new StringBuilder();

	public void Init() {
		FindChild();

		m_UIGold.text = "-";
		m_UIEmble.text = "-";
	}

	public void Refresh() {
		FindChild();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("+");
		m_TempStr.Append(DEF_Balancing.RankingBuff_ShopGold(DEF.gRankingLevel).ToString());
		m_TempStr.Append("%");
		m_UIGold.text = m_TempStr.ToString();

		// No honor-point bonus below the higher levels.
		int tEmble = DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel);
		if( tEmble > 0 ) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("+");
			m_TempStr.Append(tEmble.ToString());
			m_TempStr.Append("%");
			m_UIEmble.text = m_TempStr.ToString();
		}
		else {
			m_UIEmble.text = "-";
		}
	}

	/// <summary>
	/// The badge sits in the ranking's main panel, which may still be hidden (never woken) when a
	/// new season calls Init, so the labels are found on first use.
	/// </summary>
	void FindChild() {
		if( m_UIGold != null ) {
			return;
		}

		m_UIGold	= transform.Find("gold").GetComponent<UILabel>();
		m_UIEmble	= transform.Find("emble").GetComponent<UILabel>();
	}
}
