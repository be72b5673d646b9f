/*
 * Plays the reward reveal panel used with dungeon_4: Init links the owning dungeon and finds the
 * child widgets, and Open shows the panel with the item hidden and starts a tick counter.
 * FixedUpdate stretches and settles the backing, reveals the item at tick 20, and at tick 60 hands
 * control back through OnClick_Next, which closes the panel, and StartEffectPlus.
 */
using UnityEngine;

public class dungeon_4_reward_item : MonoBehaviour {
	dungeon_4	m_Dungeon;
	
	icon_soul_reward m_UIItem;
	
	UILabel	m_UIItemName;
	
	UISprite	m_UIBack;
	
	icon_soul_reward.SORT	m_Sort;

	float	m_Frame;
	int		m_Timer;

	Vector3	m_TempVec = new Vector3();
	
	public void Open( icon_soul_reward.SORT nSort, int nSortInfo) {
		this.gameObject.SetActive(true);
		
		m_Sort = nSort;
		
		m_UIItemName.text = m_UIItem.Refresh( nSort, nSortInfo );
		// A positive m_Timer is what makes FixedUpdate run the reveal sequence; zero stops it.
		m_Timer = 1;
		
		m_UIItem.gameObject.SetActive(false);
		m_UIItemName.gameObject.SetActive(false);
	}
	
	public void Close() {
		this.gameObject.SetActive(false);
	}
	
	public void Init( dungeon_4 nDungeon ) {
		m_Dungeon = nDungeon;
		
		
		m_UIBack = transform.Find("back").GetComponent<UISprite>();
		
		m_UIItem = transform.Find("item_reward").GetComponent<icon_soul_reward>();
		m_UIItem.Init();
		
		m_UIItemName = transform.Find("name").GetComponent<UILabel>();
	}
	
	void FixedUpdate(){
		if( 0 < m_Timer ) {
			m_Timer++;
			
			if( m_Timer < 10	 ) {
				// Ticks 2 to 9 stretch the backing vertically from 1.04 to 1.18, ticks 10 to 19
				// shrink it from 1.2 to 1.02, and tick 20 snaps it back to 1.
				m_TempVec.Set( 1, 1.0f + 0.02f * m_Timer, 1);
				m_UIBack.transform.localScale = m_TempVec;
			}else if( m_Timer < 20 ){
				m_TempVec.Set( 1, 1.2f - 0.02f * (m_Timer-10), 1);
				m_UIBack.transform.localScale = m_TempVec;
			}else if( m_Timer == 20 ){
				m_TempVec.Set( 1, 1.0f, 1);
				m_UIBack.transform.localScale = m_TempVec;
				m_UIItem.gameObject.SetActive(true);
				m_UIItemName.gameObject.SetActive(true);
			}else if( m_Timer == 60 ){
				m_Timer = 0;
				m_Dungeon.OnClick_Next();
				
				m_Dungeon.StartEffectPlus( m_Sort );
			}
		}
	}
	

}
