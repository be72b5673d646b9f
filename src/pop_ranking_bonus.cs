using UnityEngine;

/// <summary>
/// The ranking bonus of the player's ranking level: shop, monster gold and material
/// (DEF_Balancing.RankingBuff_ShopGold) and honor points (RankingBuff_Emble, only from the higher
/// levels; below them the popup says so).
/// </summary>
public class pop_ranking_bonus : MonoBehaviour {

	motion_pop	m_POP;
	UILabel		m_UILevel;
	UILabel		m_UIGold;
	UILabel		m_UIEmble;

	public void Open() {
		gameObject.SetActive(true);
		m_POP.Play();

		// Before the first season info the level is still -1 and has no name.
		if( DEF.gRankingLevel > 0 ) {
			m_UILevel.text = GLOBAL.RANKING_LEVEL_NAME[ DEF.gRankingLevel - 1 ];
		}
		else {
			m_UILevel.text = "-";
		}

		m_UIGold.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_GOLD).Replace("[%]", DEF_Balancing.RankingBuff_ShopGold(DEF.gRankingLevel).ToString());

		int tEmble = DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel);
		if( tEmble > 0 ) {
			m_UIEmble.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_EMBLE).Replace("[%]", tEmble.ToString());
		}
		else {
			m_UIEmble.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_YET_BONUS);
		}
	}

	public void OnClick_Close() {
		gameObject.SetActive(false);
	}

	void Awake() {
		m_POP		= transform.Find("pop").GetComponent<motion_pop>();
		m_UILevel	= m_POP.transform.Find("level").GetComponent<UILabel>();
		m_UIGold	= m_POP.transform.Find("gold").GetComponent<UILabel>();
		m_UIEmble	= m_POP.transform.Find("emble").GetComponent<UILabel>();
	}
}
