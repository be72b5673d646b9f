using UnityEngine;
using System.Text;

/// <summary>
/// Ranking level table: one row per ranking level with its name and its bonus (gold and honor
/// points), the player's level marked. Rows are cloned in Init from the Grid's "list" template.
/// </summary>
public class pop_ranking_levelinfo : MonoBehaviour {

	UIScrollView	m_UIScroll;
	UIGrid			m_UIGrid;

	/// <summary>
	/// One row per entry of GLOBAL.RANKING_LEVEL_NAME; row i is level i+1.
	/// </summary>
	GameObject[]	m_UIList;

	StringBuilder	m_TempStr = new StringBuilder();

	public void Open() {
		gameObject.SetActive(true);

		for( int i = 0; i < m_UIList.Length; i++ ) {
			int tLevel = i + 1;

			// Level names past the last one in use are empty, and their rows stay hidden.
			if( string.IsNullOrEmpty( GLOBAL.RANKING_LEVEL_NAME[i] ) ) {
				m_UIList[i].SetActive(false);
				continue;
			}

			m_UIList[i].SetActive(true);
			m_UIList[i].transform.Find("name").GetComponent<UILabel>().text = GLOBAL.RANKING_LEVEL_NAME[i];

			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("+");
			m_TempStr.Append(DEF_Balancing.RankingBuff_ShopGold(tLevel).ToString());
			m_TempStr.Append("%");
			m_UIList[i].transform.Find("gold").GetComponent<UILabel>().text = m_TempStr.ToString();

			m_TempStr.Remove(0, m_TempStr.Length);
			int tEmble = DEF_Balancing.RankingBuff_Emble(tLevel);
			if( tEmble > 0 ) {
				m_TempStr.Append("+");
				m_TempStr.Append(tEmble.ToString());
				m_TempStr.Append("%");
			}
			else {
				m_TempStr.Append("-");
			}
			m_UIList[i].transform.Find("emble").GetComponent<UILabel>().text = m_TempStr.ToString();

			m_UIList[i].transform.Find("focus").gameObject.SetActive( tLevel == DEF.gRankingLevel );
		}

		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
	}

	public void OnClick_Close() {
		gameObject.SetActive(false);
	}

	public void Init() {
		m_UIScroll	= transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid	= m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

		m_UIList	= new GameObject[ GLOBAL.RANKING_LEVEL_NAME.Length ];

		GameObject tList = m_UIGrid.transform.Find("list").gameObject;
		for( int i = 0; i < m_UIList.Length; i++ ) {
			m_UIList[i] = Instantiate( tList, tList.transform.position, Quaternion.identity ) as GameObject;
			m_UIList[i].transform.parent = tList.transform.parent;
			m_UIList[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_UIList[i].SetActive(true);
		}
		tList.SetActive(false);
	}
}
