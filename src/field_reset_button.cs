/*
 * Each frame dims the reset button to 0.2 alpha while DEF.gInfoShow is below 2 and restores full
 * alpha from 2 on. The tutorial arrow shows only at exactly 2.
 */
using UnityEngine;

public class field_reset_button : MonoBehaviour
{
	UISprite m_UIButton;

	//튜토리얼 전용
	UISprite m_UIArrow;

	void Awake ()
	{
		m_UIButton = transform.GetComponent<UISprite> ();
		// The arrow starts hidden; Update turns it on when the step reaches 2.
		m_UIArrow = transform.Find ("tutorial").GetComponent<UISprite> ();
		m_UIArrow.gameObject.SetActive (false);
	}
	
	void Update ()
	{
		//튜토리얼 쉴드객체 적용
		if (DEF.gInfoShow < 2)
		{
			m_UIButton.alpha = 0.2f;
		}
		else
		{
			m_UIButton.alpha = 1;

			if (DEF.gInfoShow == 2)
			{
				if (m_UIArrow.gameObject.activeSelf == false)
                {
					m_UIArrow.gameObject.SetActive (true);
                }
			}
			else if (m_UIArrow.gameObject.activeSelf == true)
            {
                m_UIArrow.gameObject.SetActive (false);
            }
		}
	}
}
