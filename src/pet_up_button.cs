/*
 * Hold-to-repeat upgrade button. A press shows a gauge that fills in half a second. After that,
 * Update calls Auto_LevelUP on the scroll item two levels up about every 0.015 seconds, passing a
 * running count. This goes on until that call returns false or the button is released. Both ways
 * of ending save the progress.
 */
using UnityEngine;

public class pet_up_button : MonoBehaviour {
	private scroll_item_pet	m_Scroll;

	private UISprite		m_UIGage;

	private float			m_PressFrame;
	private float			m_DoUpgradeFrame;
	private int				m_UpCount;
	private float			m_Upfast;


	void Awake()
	{
		m_UIGage							= transform.Find("gage").GetComponent<UISprite>();
		// The scroll item is expected to sit two levels above this button.
		m_Scroll							= transform.parent.transform.parent.GetComponent<scroll_item_pet>();

		m_UIGage.gameObject.SetActive(false);
	}

	void OnDisable()
	{
		m_PressFrame						= 0.0f;
		m_UIGage.gameObject.SetActive(false);
	}


	void Update()
	{
		if(m_UIGage.gameObject.activeSelf)
		{
			// Multiplying by 2 makes the gauge reach 1.0 after 0.5 seconds of holding.
			m_PressFrame					+= Time.deltaTime * 2.0f;
			if(m_PressFrame >= 1.0f)
			{
				m_DoUpgradeFrame			+= Time.deltaTime;
				//======================
				m_Upfast					= 0.015f;
				//======================
				if(m_DoUpgradeFrame > m_Upfast)
				{
					m_DoUpgradeFrame		= 0.0f;
					m_UpCount				++;
					// Auto_LevelUP returning false ends the repeat. The progress is saved once
					// when the repeat ends, not on every step.
					if(!m_Scroll.Auto_LevelUP(m_UpCount))
					{
						DEF.SAVE();
						m_PressFrame		= 0.0f;
						m_UIGage.gameObject.SetActive(false);
					}
				}
			}
			//================================
			float AFill = m_PressFrame;
			m_UIGage.fillAmount				= AFill;
		}
	}


	void OnPress(bool isDown)
	{
		if(isDown)
		{
			if(!m_UIGage.gameObject.activeSelf)
			{
				m_UIGage.gameObject.SetActive(true);
				m_UpCount					= 0;
			}
		}
		else
		{
			// On release, it saves only if at least one upgrade step ran during this press.
			if(m_UIGage.gameObject.activeSelf && m_UpCount > 0)
				DEF.SAVE();
			m_PressFrame					= 0.0f;
			m_UIGage.gameObject.SetActive(false);
		}
	}

}
