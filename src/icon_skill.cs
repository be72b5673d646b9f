/*
 * Drives one of four timed active-skill buttons. Init(nIndex) places the button, sets its sprites
 * and name, and binds the skill (0 speed, 1 attack, 2 jewel, 3 pet). Awake finds the widgets, so
 * Init relies on it having run. Each frame, Update turns Datamanager's start time and max time
 * into the cooldown fill and the remaining-time label. setText and setFocus restyle the row.
 * OnClick_Use starts the skill and logs a retention event.
 */
using UnityEngine;
using System.Text;

public class icon_skill : MonoBehaviour 
{ 
	private Datamanager.SKILL m_Skill;
	
	// 스킬버튼
	private UISprite 	m_UIIcon;
	
	// 스킬배경
	private UISprite	m_UIIconBack;
	
	// 스킬쿨타임
	private UILabel		m_UITime;
	
	// 스킬이름
	private UILabel 	m_UIName;
	
	// 스킬설명
	private UILabel 	m_UIText;
	
	//	페이지 필드
	private page_field  m_PageField;
	
	public pop_skill  	m_POPSkill;
	
	// 임시벡터
	Vector3 	m_TempVec;
	
	
	private int m_Timer = 0;

	private StringBuilder m_TempStr = new StringBuilder();

	public void Init( int nIndex )
	{
		
		// 초기 픽스다운
		m_TempVec.Set(-230,63 - 135 * nIndex,0);
		
		this.transform.localPosition = m_TempVec;
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("hero_skill_");
		m_TempStr.Append((nIndex + 1).ToString());

		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIIconBack.spriteName = m_TempStr.ToString();
		
		if( nIndex == 0 )
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append(GLOBAL.SKILL_NAME_DESC_SPEED);
			// With the VIP flag set, a yellow " x2" is added after the name using an NGUI colour
			// tag.
			if( DEF.gSkillVIP.Equals("SKILL_VIP") == true )
			{
				m_TempStr.Append(" [ffdd00]x2");
			}
			m_UIName.text = m_TempStr.ToString(); 
			m_Skill = Datamanager.SKILL.SPEED;
		}
		else if( nIndex == 1 )
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append(GLOBAL.SKILL_NAME_DESC_ATT);
			if( DEF.gSkillVIP.Equals("SKILL_VIP") == true )
			{
				m_TempStr.Append(" [ffdd00]x2");
			}
			m_UIName.text = m_TempStr.ToString(); 
			m_Skill = Datamanager.SKILL.ATT;
		}
		else if( nIndex == 2 )
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append(GLOBAL.SKILL_NAME_DESC_JEWEL);
			if( DEF.gSkillVIP.Equals("SKILL_VIP") == true )
			{
				m_TempStr.Append(" [ffdd00]x2");
			}
			m_UIName.text = m_TempStr.ToString();
			m_Skill = Datamanager.SKILL.JEWEL;
		}
		else if( nIndex == 3 )
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append(GLOBAL.SKILL_NAME_DESC_PET);
			if( DEF.gSkillVIP.Equals("SKILL_VIP") == true )
			{
				m_TempStr.Append(" [ffdd00]x2");
			}
			m_UIName.text = m_TempStr.ToString();
			m_Skill = Datamanager.SKILL.PET;
		}
	}
	
	public void setText( string nText )
	{
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(nText); 
		m_UIText.text = m_TempStr.ToString();
		
		if( Datamanager.SkillUse(m_Skill) == true )
		{
			m_UIText.color = UG.COLOR(255,255,255);
			m_UIName.GetComponent<UILabel>().color = UG.COLOR(255,140,0);
			m_UITime.alpha = 1;
		}
		else
		{
			m_UIText.color = UG.COLOR(86,63,49);
			m_UIName.GetComponent<UILabel>().color = UG.COLOR(129,88,61);
			m_UITime.alpha = 0.3f;
		}
		// The tick difference is divided by 10,000,000 and then by the max time, and fill is 1
		// minus that fraction. With a max of 300 and 75 elapsed, the fill is 0.75.
		float v = (DEF.GetSystemTime() - Datamanager.getTime(m_Skill)) / 10000000f;
		v /= (float)Datamanager.getSkillMaxTime(m_Skill);
		m_UIIcon.fillAmount = 1 - v;
	}
	
	public void setFocus()
	{
		m_UIText.color = UG.COLOR(255,255,255);
		m_UIName.GetComponent<UILabel>().color = UG.COLOR(255,140,0);
		m_UITime.alpha = 1;
	}
	
	public void OnClick_Select()
	{
		m_POPSkill.SetFocus(m_Skill);
	}
	
	public void OnClick_Use( int nTime)
	{
		Datamanager.SkillStart(m_Skill , nTime );
		
		
		// Applies the active styling at once instead of waiting for the next setText.
		m_UIText.color = UG.COLOR(255,255,255);
		m_UIName.GetComponent<UILabel>().color = UG.COLOR(255,140,0);
		m_UITime.alpha = 1;
		
		string strSkillSort = string.Empty;
		
		if( m_Skill == Datamanager.SKILL.ATT )
			strSkillSort = "SKILL.ATT";
		else if( m_Skill == Datamanager.SKILL.JEWEL )
			strSkillSort = "SKILL.JEWEL";
		else if( m_Skill == Datamanager.SKILL.PET )
			strSkillSort = "SKILL.PET";
		else if( m_Skill == Datamanager.SKILL.SPEED )
			strSkillSort = "SKILL.SPEED";

		// Builds the event name, for example "cash_skill_SKILL.ATT_60" when nTime is 60.
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("cash_skill_");
		m_TempStr.Append(strSkillSort);
		m_TempStr.Append("_");
		m_TempStr.Append(nTime.ToString());

		MyIgaw.Log_Retention(m_TempStr.ToString());

		
		// After use, the time label turns orange-yellow.
		m_UITime.color = UG.COLOR(255,200,0);
	}
	
	void Awake()
	{
		m_UIIcon 		= this.GetComponent<UISprite>();
		m_UIIconBack 	= this.transform.Find("back").GetComponent<UISprite>();
		m_UITime 		= this.transform.Find("time").GetComponent<UILabel>();
		m_UIName 		= this.transform.Find("name").GetComponent<UILabel>();
		m_UIText 		= this.transform.Find("text").GetComponent<UILabel>();
	}
	
	
	void Update()
	{
		if( Datamanager.SkillUse(m_Skill) == true )
		{
			// 사용가능의 경우에만 사용타임 업데이트
			Datamanager.UseSkill( m_Skill );

			// Early-game free skill: with no resets, event index at least 3 and stage up to 50,
			// the icon stays full and the text shows "50". Stages 51 to 100 show "100". The 50
			// check must come first, because stage 30 also passes the 100 test.
			if( DEF.gResetCount == 0 && DEF.STAGE <= 50 && DEF.gEventIndex >= 3 )
			{
				m_UIIcon.fillAmount = 1;
				m_UITime.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_TUTORIAL_FREE_SKILL).Replace("[%]", "50");
			}
			else if( DEF.gResetCount == 0 && DEF.STAGE <= 100 && DEF.gEventIndex >= 3 )
			{
				m_UIIcon.fillAmount = 1;
				m_UITime.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_TUTORIAL_FREE_SKILL).Replace("[%]", "100");
			}
			else if( DEF.gSkillVIP.Equals("SKILL_VIP") == true )
			{
				m_UIIcon.fillAmount = 1;
				m_UITime.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_FOREVER);
				
			}
			else
			{
				// 쿨타임 계산
				float v = (DEF.GetSystemTime() - Datamanager.getTime(m_Skill)) / 10000000f;
				v /= (float)Datamanager.getSkillMaxTime(m_Skill);
				// Once the elapsed fraction reaches 1, the start time is reset to now and the max
				// time to 0.
				if( v >= 1 )
				{
					Datamanager.setTime(m_Skill , DEF.GetSystemTime());
					Datamanager.setTimeMax(m_Skill , 0);
				}
				m_UIIcon.fillAmount = 1 - v;


				// Remaining time is the max time minus elapsed whole seconds, for example 300 - 75
				// = 225, then formatted.
				long v2 = Datamanager.getSkillMaxTime(m_Skill) - (DEF.GetSystemTime() - Datamanager.getTime(m_Skill)) / 10000000L;
                
				m_UITime.text = DEF.GetIngTimeFormat(v2);
			}
		}
		else
		{
			// 잔여시간 종료
			m_UIIcon.fillAmount = 0;
			// When the skill is not in use, the fill is 0 and EndSkill is called on every frame.
			Datamanager.EndSkill( m_Skill );
			
			m_UITime.text = "-";
		}
	}
}
