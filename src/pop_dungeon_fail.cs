/*
 * Plays a failure animation. Open places the effect label and starts a frame counter. Update then
 * shakes the label, holds it, raises it and finally fades in the close button.
 */
using UnityEngine;

public class pop_dungeon_fail : MonoBehaviour
{
	private Vector3 m_TempVec;
	private int m_TimeEffect;
	private UILabel m_UIEffect;
	private UISprite m_UIButton;
	private page_dungeon m_PageDungeon;
	private pop_dungeon_start m_POPStart;
	public void Open()
	{
		gameObject.SetActive(true);
		m_TempVec.Set(0, -160, 0);
		m_UIEffect.transform.localPosition = m_TempVec;
		// Starting the counter at 1 arms Update; at 0 it stays idle.
		m_TimeEffect = 1;
		m_UIButton.gameObject.SetActive(false);
	}
	public void OnClick_Close()
	{
		DEF.gDungeonTime = DEF.GetSystemTime();
	}

	void Awake()
	{
		m_UIEffect = transform.Find("effect").GetComponent<UILabel>();
		m_UIButton = transform.Find("bt_close").GetComponent<UISprite>();
		m_PageDungeon = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_dungeon").GetComponent<page_dungeon>();
		m_POPStart = m_PageDungeon.transform.Find("pop_dungeon_start").GetComponent<pop_dungeon_start>();
	}
	void Update()
	{
		if (m_TimeEffect > 0)
		{
			m_TimeEffect++;
			if (m_TimeEffect < 30)
			{
				// Integer division makes x switch sides every two frames: frames 2–3 sit at +5 and
				// frames 4–5 at −5.
				if (m_TimeEffect / 2 % 2 == 0)
				{
					m_TempVec.Set(-5, -160, 0);
				}
				else
				{
					m_TempVec.Set(5, -160, 0);
				}
				m_UIEffect.transform.localPosition = m_TempVec;
			}
			else if (m_TimeEffect < 50)
			{
				m_TempVec.Set(0, -160, 0);
				m_UIEffect.transform.localPosition = m_TempVec;
			}
			else
			{
				// From frame 50 the label rises one unit per frame, capped at 30, so it reaches y
				// −130 at frame 80.
				int nPosY = m_TimeEffect - 50;
				nPosY = (nPosY < 30) ? nPosY : 30;
				m_TempVec.Set(0, -160 + nPosY, 0);
				m_UIEffect.transform.localPosition = m_TempVec;
				
				if (nPosY == 30)
				{
					m_UIButton.gameObject.SetActive(true);
					// After frame 80 the button fades in at 0.1 alpha per frame and is fully
					// visible by frame 90.
					float nAlpha = (m_TimeEffect - 80) * 0.1f;
					nAlpha = (nAlpha > 1) ? 1 : nAlpha;
					m_UIButton.alpha = nAlpha;
				}
			}
		}
	}
}
