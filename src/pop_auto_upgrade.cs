/*
 * Popup that raises DEF.AUTO_KEY_LEVEL for cash, capped by MAX, which grows with the best stage
 * reached. Init must run first. Open shows the current and maximum levels and raises an alert when
 * DEF.gManagerLevel is 0. The level-up button asks for confirmation; confirming spends 3000 cash,
 * raises the level by one, saves, and has the dungeon popup recount.
 */
using UnityEngine;
using System.Collections.Generic;

public class pop_auto_upgrade : MonoBehaviour {

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	pop m_POP;
	motion_pop m_Motion;
	pop_select_dungeon m_POPSelectDungeon;
	UISprite m_UIConfirm;
	UILabel m_UITextNowLevel;
	UILabel m_UITextMaxLevel;
	
	public void Open()
	{
		gameObject.SetActive( true );
		m_Motion.Play();
		
		m_UIConfirm.gameObject.SetActive( false );
		
		Refresh();

        if (DEF.gManagerLevel == 0)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_LOCK_DUNGEON3));
        }
    }
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	public void OnClick_LevelUP_First()
	{
        // The lock check comes first, then the cap; the confirm panel shows only when both pass.
        if (DEF.gManagerLevel == 0)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_LOCK_DUNGEON3));
        }
        else if (MAX <= DEF.AUTO_KEY_LEVEL)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_KEY_ALERT_MAXLEVEL));
		}else{
			m_UIConfirm.gameObject.SetActive( true );
		}
	}
	
	public void OnClick_LevelUP()
	{
		// The confirm panel hides whether or not the purchase succeeds.
		m_UIConfirm.gameObject.SetActive( false );
		
		if( DEF.Cash < 3000 ){
			m_POP.Open( "alert_less_cash" );
		}else{
			DEF.AUTO_KEY_LEVEL++;
			DEF.UseCash( -3000 );
			
			DEF.SAVE();
            DEF.SAVE_DEVICE();
			
			// The dungeon popup recounts after the level changes.
			m_POPSelectDungeon.RefreshDimentionCount();
			
			Refresh();
		}
	}
	public void OnClick_Confirm_NO()
	{
		m_UIConfirm.gameObject.SetActive( false );
	}
	
	void Refresh()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append( DEF.AUTO_KEY_LEVEL );
		m_UITextNowLevel.text = m_TempStr.ToString();
		
		// Replaces "[L]" in the localized text with the current cap.
		m_UITextMaxLevel.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_KEY_MAXLEVEL).Replace("[L]", MAX.ToString() );
	}
	
	
	public void Init( pop_select_dungeon nPOPDungeon )	{
		m_POPSelectDungeon = nPOPDungeon;
		
		m_Motion = transform.GetComponent<motion_pop>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UITextNowLevel = transform.Find("key").Find("level").GetComponent<UILabel>();
		m_UITextMaxLevel = transform.Find("max").GetComponent<UILabel>();
		
		m_UIConfirm = transform.Find("confirm").GetComponent<UISprite>();
	}
	
	/// <summary>
	/// The cap rises by one every 50 best stages: gNewBestStage 120 gives 120 / 50 + 1 = 3.
	/// </summary>
	public static int MAX{
		get{
			return (DEF.gNewBestStage/50)+1;
		}
	}
}
