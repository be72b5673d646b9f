/*
 * Drives a popup for choosing a dungeon mode, and shows the soul field's status on its own button.
 * Init must run first. It stores the parent pop_select_dungeon and looks up every sprite, label
 * and ring icon by fixed child paths. Open then sets the colours, lock overlays, button sprite,
 * level or potion readout and ring icons from the DEF and DEF_SOUL_RING values. The click handlers
 * forward to the parent, and three of them only act when their lock overlay is hidden, so the
 * state Open sets also decides which clicks work.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_select_dungeon_mode : MonoBehaviour {
	
	motion_pop					m_POP;
	pop_select_dungeon			m_POPDungeon;

	UISprite					m_UISoulDungeon;
	UISprite					m_UISoulPVP;
	
	UISprite					m_UILockSoulDungeon;
	UISprite					m_UILockSoulPVP;

	/// <summary>
	/// Init fills the slots in order from ring_1 to ring_8, and Open passes each slot's index i to
	/// SETTING_INFO(i).
	/// </summary>
	icon_soul_ring[]			m_IconRing				= new icon_soul_ring[8];
	
	UISprite					m_UISoulFieldButton;
	UILabel						m_TextReadyLevel;
	UISprite					m_UIReadyIcon;
	
	UISprite					m_UIPotion;
	UISprite					m_UIPotionGage;
	UILabel						m_UIPotionCount;

	UISprite					m_UILock;
	
	/// <summary>
	/// Reused for every string built in Open and cleared with Remove before each one.
	/// </summary>
	StringBuilder				m_TempStr				= new StringBuilder();

	
	public void Open() {
		gameObject.SetActive(true);

		MyCheckTimeCheat.GetInstance().getServerTime();

		// At gBestSword 34 or above, both mode sprites are drawn in full white and their locks are
		// hidden. Below 34 they are greyed to 158 and locked, which makes OnClick_GoSoulDungeon
		// and OnClick_GoPVP do nothing.
		if( DEF.gBestSword >= 34 ) {
			m_UISoulDungeon.color							= UG.COLOR(255,255,255);
			m_UISoulPVP.color								= UG.COLOR(255,255,255);

			m_UILockSoulDungeon.gameObject.SetActive(false);
			m_UILockSoulPVP.gameObject.SetActive(false);
		}
		else {
			m_UISoulDungeon.color							= UG.COLOR(158,158,158);
			m_UISoulPVP.color								= UG.COLOR(158,158,158);

			m_UILockSoulDungeon.gameObject.SetActive(true);
			m_UILockSoulPVP.gameObject.SetActive(true);
		}

		// These three start hidden on every Open and the branches below show only what applies, so
		// nothing left from an earlier Open stays visible.
		m_UILock.gameObject.SetActive(false);
		m_UIPotion.gameObject.SetActive(false);
		m_TextReadyLevel.gameObject.SetActive(false);
		// Below 5000 the soul field is locked: the rings are hidden, the button uses the off
		// sprite and the visible lock blocks OnClick_OpenSoulField.
		if( DEF.gNewBestStage < 5000 ) {
			m_UILock.gameObject.SetActive(true);
			for( int i=0; i<m_IconRing.Length; i++ ) {
				m_IconRing[i].gameObject.SetActive(false);
			}
			m_UISoulFieldButton.spriteName				= "button_shop_off";
		}
		else {
			m_UISoulFieldButton.spriteName				= "button_shop_on";
			// A negative FIELD shows the next level instead of potions. For example, BEST_FIELD 2
			// gives the text "LV.3" and the sprite "monster_3".
			if( DEF_SOUL_RING.FIELD < 0 ) {
				m_TextReadyLevel.gameObject.SetActive(true);
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("LV.");
				m_TempStr.Append(DEF_SOUL_RING.BEST_FIELD+1);
				m_TextReadyLevel.text					= m_TempStr.ToString();
			
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("monster_");
				m_TempStr.Append(DEF_SOUL_RING.BEST_FIELD+1);
				m_UIReadyIcon.spriteName				= m_TempStr.ToString();
			}
			else {
				m_UIPotion.gameObject.SetActive(true);
				// The count is cast to float before the division so the fill is fractional. For
				// example, 30 potions in a bag of 50 give 0.6, and the label reads "30(50)".
				float	tRate							= (float)DEF_SOUL_RING.COUNT_POTION(DEF_SOUL_RING.FIELD);
				tRate									/= DEF_SOUL_RING.SIZE_BAG_POTION(DEF_SOUL_RING.LEVEL_BAG_POTION);
				m_UIPotionGage.fillAmount				= tRate;
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(DEF_SOUL_RING.COUNT_POTION(DEF_SOUL_RING.FIELD));
				m_TempStr.Append("(");
				m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_POTION(DEF_SOUL_RING.LEVEL_BAG_POTION));
				m_TempStr.Append(")");
				m_UIPotionCount.text					= m_TempStr.ToString();
			}
						
			// The rings are shown and refreshed only in this unlocked branch.
			for( int i=0; i<m_IconRing.Length; i++ ) {
				m_IconRing[i].gameObject.SetActive(true);
				m_IconRing[i].Refresh( DEF_SOUL_RING.SETTING_INFO(i) );
			}
		}
	}

	
	public void OnClick_Close() {
		gameObject.SetActive(false);
	}
	
	public void OnClick_GoDungeon() {
		m_POPDungeon.OpenSelectDungeon();
	}
	
	public void OnClick_GoSoulDungeon() {
		// Acts only when Open has hidden this lock, meaning gBestSword was at least 34.
		if( m_UILockSoulDungeon.gameObject.activeSelf == false) {
			m_POPDungeon.OpenSelectSoulDungeon();
		}
	}
	
	public void OnClick_GoPVP() {
		if( m_UILockSoulPVP.gameObject.activeSelf == false) {
			m_POPDungeon.OpenPVP();
		}
	}

	public void OnClick_OpenSoulField() {
		if( m_UILock.gameObject.activeSelf == false ) {
			m_POPDungeon.OnClick_OpenSoulField();
		}
	}

	/// <summary>
	/// Must run before Open or any click handler, because every field is null until it is set here.
	/// If a child path is missing, the chained Find returns null and the next call throws.
	/// </summary>
	public void Init(pop_select_dungeon nPOP) {
		m_POPDungeon										= nPOP;
	
		m_POP												= transform.Find("pop").GetComponent<motion_pop>();
		
		m_UISoulDungeon										= m_POP.transform.Find("Grid").Find("dungeon2").GetComponent<UISprite>();
		m_UISoulPVP											= m_POP.transform.Find("Grid").Find("dungeon3").GetComponent<UISprite>();
		
		m_UILockSoulDungeon									= m_POP.transform.Find("Grid").Find("dungeon2").Find("lock").GetComponent<UISprite>();
		m_UILockSoulPVP										= m_POP.transform.Find("Grid").Find("dungeon3").Find("lock").GetComponent<UISprite>();
		

		// Each icon's Init is called right after it is found, so all eight are ready before Open
		// calls Refresh on them.
		m_IconRing[0]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_1").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[0].Init();
		m_IconRing[1]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_2").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[1].Init();
		m_IconRing[2]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_3").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[2].Init();
		m_IconRing[3]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_4").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[3].Init();
		m_IconRing[4]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_5").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[4].Init();
		m_IconRing[5]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_6").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[5].Init();
		m_IconRing[6]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_7").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[6].Init();
		m_IconRing[7]										= transform.Find("pop").Find("soul_field").Find("Grid").Find("ring_8").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
		m_IconRing[7].Init();

		m_UISoulFieldButton									= transform.Find("pop").Find("soul_field").Find("button").GetComponent<UISprite>();
		m_TextReadyLevel									= transform.Find("pop").Find("soul_field").Find("button").Find("stage").GetComponent<UILabel>();
		// The ready icon is a child of the stage label, so it is shown and hidden along with that
		// label.
		m_UIReadyIcon										= m_TextReadyLevel.transform.Find("icon").GetComponent<UISprite>();
		
		m_UIPotion											= transform.Find("pop").Find("soul_field").Find("button").Find("potion").GetComponent<UISprite>();
		m_UIPotionGage										= transform.Find("pop").Find("soul_field").Find("button").Find("potion").Find("gage").GetComponent<UISprite>();
		m_UIPotionCount										= transform.Find("pop").Find("soul_field").Find("button").Find("potion").Find("count").GetComponent<UILabel>();

		m_UILock											= transform.Find("pop").Find("soul_field").Find("button").Find("lock").GetComponent<UISprite>();
	}
}
