/*
 * Shows one passive blessing, index 0 to 3: gold, monster gold, jewel, emblem. Refresh caches a
 * header in m_StrText: the coloured name, the description and an open green tag. RefreshText
 * appends the current time text to that header and dims or brightens the row. RefreshTime runs at
 * most once per accumulated second. It reads DEF.gSkillPassiveTime against DEF.gServerTime.
 * UseSkill extends the time through Datamanager and refreshes the popup.
 */
using UnityEngine;
using System.Text;

public class icon_skill_passive : MonoBehaviour 
{	
	private pop_skill_passive m_POPSkill;

	private UISprite 	m_UIIcon;
	
	private UILabel 	m_UIName;
	
	private UILabel 	m_UIText;
	
	private UILabel 	m_UITime;
	
	private int 		m_Index;
	
	private string 		m_StrText;
	
	private string 		m_TempStrTime;
	
	// 갱신시간
	private float		m_Frame = 0;
	
	private StringBuilder m_TempStr = new StringBuilder();

	public void Refresh() 
	{
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("icon_bless_");
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();
		// 이름셋팅 ffee00 428bc9

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("[FBE900FF]");
		if(m_Index == 0)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_GOLD);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_GOLD);
		}
		else if(m_Index == 1)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_MONGOLD);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_MONGOLD);
		}
		else if(m_Index == 2)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_JEWEL);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_JEWEL);
		}
		else if(m_Index == 3)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_EMBLE);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_EMBLE);
		}
		
		// 함수 설명 
		m_TempStr.Append("\n[77FF00FF]");
		// The header ends with an open green colour tag, so the time text appended in RefreshText
		// shows in green.
		m_StrText = m_TempStr.ToString();
		
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(m_StrText);
		m_TempStr.Append("-");
		// "-" is a placeholder until RefreshTime produces a time string.
		m_UIName.text = m_TempStr.ToString();
		
		RefreshText();
		// Because of the throttle in RefreshTime, this call returns early unless more than 1 of
		// Time.deltaTime has built up across its calls.
		RefreshTime();
	}
	
	public void OnClick()
	{
		m_POPSkill.SetFocus( m_Index );
	}
	
	public void UseSkill( long nTime )
	{
		Datamanager.PlusSkillPassvieTime( m_Index , nTime );
		RefreshText();
		RefreshTime();
		
		m_POPSkill.RefreshData();
	}
    
	public void Init( int nIndex , pop_skill_passive nPOP)
	{
		m_Index 		= nIndex;
		m_POPSkill		= nPOP;

		m_UIIcon		= this.transform.GetComponent<UISprite>();
		m_UIName		= this.transform.Find("name").GetComponent<UILabel>();
		m_UIText		= this.transform.Find("text").GetComponent<UILabel>();
		m_UITime		= this.transform.Find("time").GetComponent<UILabel>();
	}
    
    
    /// 색깔까지 입혀서 출력한다.
	public void RefreshTime()
	{
		// Time only builds up on calls, so how often the time updates depends on how often the
		// caller invokes this.
		m_Frame += Time.deltaTime;
		if( m_Frame > 1 ) // 1초에 한번씩 셋팅
		{
			m_Frame = 0;
		}
		else // 이외에는 리턴
		{
			return;
		}
		
		
		if( DEF.gSkillPassiveTime[ m_Index ] > 0 )
		{
			long v = DEF.gSkillPassiveTime[ m_Index ] - DEF.gServerTime;
			
			// The remaining time is scaled by 1/1000 before formatting, for example 90,000 becomes
			// 90.
			v = (long)(v * 0.001f);
			
			
			
			m_TempStrTime = DEF.GetIngTimeFormat( v );
			
			
			// A null format result is treated as expired. The time is zeroed and "-" is shown,
			// then the row is dimmed and the popup refreshed.
			if( m_TempStrTime == null )
			{
				// 망한 경우 (초기화해줘야함)
				DEF.gSkillPassiveTime[ m_Index ] = 0;
				
				m_TempStrTime = "-";
				
				RefreshText();  
				
				
				m_POPSkill.RefreshData();
				
				 
			}
			else if( m_TempStrTime.StartsWith("Day") == true)
			{
                m_TempStrTime = m_TempStrTime.Replace("Day-", string.Empty );
				m_TempStrTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]",m_TempStrTime);
				RefreshText(); // 텍스트에서 처리
			}
			else
			{
				// Other formats are only redrawn while the popup is active.
				if( m_POPSkill.gameObject.activeSelf == true )
				{
					// ingame 화면상에서만 처리진행
					RefreshText();
				}
			}
		}
	}
	
	private void RefreshText() 
	{
		// A positive time means active: the icon is yellow and the labels at full alpha. Otherwise
		// the icon is dark grey and the labels at 0.2 alpha.
		if( DEF.gSkillPassiveTime[ m_Index ] > 0 )
		{
			// 시간 셋팅
			
			// 컬러
			m_UIIcon.color = UG.COLOR(251,233,0);
			
			m_UIName.GetComponent<UILabel>().alpha = 1f;
			m_UIText.GetComponent<UILabel>().alpha = 1f;
			m_UITime.GetComponent<UILabel>().alpha = 1f;
		}
		else
		{
			m_UIIcon.color = UG.COLOR(50,50,50);
			
			m_UIName.GetComponent<UILabel>().alpha = 0.2f;
			m_UIText.GetComponent<UILabel>().alpha = 0.2f;
			m_UITime.GetComponent<UILabel>().alpha = 0.2f;
		}
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(m_StrText);
		// Before the first successful RefreshTime, m_TempStrTime may be null. Appending a null
		// string adds nothing, so only the header shows.
		m_TempStr.Append(m_TempStrTime);
		m_UIName.text = m_TempStr.ToString();
	}
}
