/*
 * Shows one mission row in the pop_mission list: its text, reward, icon, progress count and reward
 * state. Awake looks up the widgets, so it must run before Init, which writes the fixed text and
 * icon. Refresh hides a finished mission's row and dims the reward button until the reward is
 * ready. Claiming the reward passes the amount to DEF.UseSoul, marks the mission finished, saves
 * and refreshes the popup.
 */
using UnityEngine;
using System.Text;

public class scroll_item_field_mission : MonoBehaviour {

	private int				m_Index;
	
	private UILabel			m_UIText;
	
	private pop_mission		m_POPMission;
	private motion_button	m_UIButtonReward;
	private motion_button	m_UIButtonEnd;

	private UILabel		m_UICount;
	private UILabel		m_UIReward;
	
	private UISprite		m_UIClear;
	
	private UISprite		m_UIIcon;
	
	private StringBuilder	m_TempStr	= new StringBuilder();
	
	//------------------------------------------------------------------------
	public void Init(pop_mission nPOP, int nIndex)
	{
		m_Index = nIndex;
		m_POPMission = nPOP;
		
		m_UIText.text = DEF_MISSION.getStringMissionText(m_Index);
		m_UIReward.text = DEF_MISSION.getMissionReward(m_Index).ToString();
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("mission_icon");
		// Icon name uses the 1-based index: mission 0 gives "mission_icon1".
		m_TempStr.Append((nIndex+1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		
	}
	//------------------------------------------------------------------------
	public void Refresh()
	{
		m_UICount.text = DEF_MISSION.getStringMissionCount(m_Index);
		
		if(DEF.getMissionFinish(m_Index))
		{
			// The whole row is hidden for a finished mission. The finished-state widgets set below
			// take effect only if the row is shown again.
			gameObject.SetActive(false);
			m_UIButtonReward.gameObject.SetActive(false);
			
			m_UIButtonEnd.gameObject.SetActive(true);	
			m_UIClear.gameObject.SetActive(true);

			
			m_UIText.GetComponent<UILabel>().color 	= UG.COLOR(133, 90, 64);
			m_UICount.gameObject.SetActive(false);
		}
		else
		{
			m_UIButtonReward.gameObject.SetActive(true);
			m_UIButtonEnd.gameObject.SetActive(false);
			m_UIClear.gameObject.SetActive(false);
			
			m_UIText.GetComponent<UILabel>().color 	= UG.COLOR(255, 255, 255);
			// The reward button stays visible but drops to 0.3 alpha until the reward is ready,
			// and OnClick_GetReward does nothing until then.
			if(DEF_MISSION.ReadyReward(m_Index))
			{
				m_UIButtonReward.GetComponent<UISprite>().alpha = 1.0f;
			}
			else
			{
				m_UIButtonReward.GetComponent<UISprite>().alpha = 0.3f;
			}
		}
	}
	//------------------------------------------------------------------------
	public void OnClick_GetReward()
	{
		if(DEF_MISSION.ReadyReward(m_Index))
		{
			m_UIButtonReward.gameObject.SetActive(false);
			m_UIButtonEnd.gameObject.SetActive(true);
			m_UIButtonEnd.Play();
			m_UIClear.gameObject.SetActive(true);	
			
			// 보상
			DEF.UseSoul(DEF_MISSION.getMissionReward(m_Index));
			
			DEF.setMissionFinish(m_Index);
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			// The popup refresh runs last, after the finish flag is saved.
			m_POPMission.Refresh();
		}
	}
	//------------------------------------------------------------------------
	private void Awake()
	{
		m_UIText = transform.Find("title").GetComponent<UILabel>();
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		
		m_UIButtonReward = transform.Find("button").GetComponent<motion_button>();
		m_UIButtonEnd = transform.Find("button_success").GetComponent<motion_button>();
				
		m_UIReward = m_UIButtonReward.transform.Find("cash").GetComponent<UILabel>();
		
		m_UIClear = transform.Find("clear").GetComponent<UISprite>();
		m_UIIcon  = transform.Find("icon").GetComponent<UISprite>();
	}
	
	//------------------------------------------------------------------------
	void Update () {
	
	}
	
}
