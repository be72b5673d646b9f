/*
 * Shows the result popup after a PVP match and hands out its soul-item reward. Init must run
 * first: it finds the child widgets under "reward" and "fail" and stores the parent popup. Open
 * then shows either the reward panel, with the win count and a reward from RewardCount, or the
 * fail label. OnClick_Get credits the reward only after a success, hides the popup and calls back
 * the parent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_pvp_reward : MonoBehaviour {

	public static int
		gLastWin;

	StringBuilder m_TempStr = new StringBuilder ();
	Vector3 m_TempVec = new Vector3 ();

	int m_RewardCount=0;
	bool m_Success=false;

	UILabel m_UICount, m_UIWin;

	UISprite m_UIEffect;

	UILabel m_UIPointSuccess, m_UIPointFail;
	GameObject m_UIReward;

	pop_select_dungeon_pvp m_POPPVP;

	public void Open( bool nSuccess )
	{
		gameObject.SetActive ( true );

		m_Success = nSuccess;
		// Both panels are hidden first so that only the branch below turns one back on.
		m_UIReward.gameObject.SetActive ( false );
		m_UIPointFail.gameObject.SetActive ( false );

		if (nSuccess) {
			m_UIReward.gameObject.SetActive ( true );
			m_UIWin.text = GLOBAL.WIN_COUNT.Replace ("[w]", DEF.gPVPWin.ToString());
			// Kept for OnClick_Get; for example 3 wins gives 4 items.
			m_RewardCount = RewardCount(DEF.gPVPWin);
			m_UICount.text = m_RewardCount.ToString();
		} else {
			m_UIPointFail.gameObject.SetActive ( true );
			m_UIPointFail.text = GLOBAL.PVP_LOSE_TEXT.Replace ("[w]", gLastWin.ToString());
		}
	}

	public void OnClick_Get()
	{
		if (m_Success == true) {
			DEF.gSoulItemBase += m_RewardCount;
		}
		gameObject.SetActive ( false );
		m_POPPVP.OnClick_After_Reward();
	}

	public void SetInfo( string nTotal, string nWin, string nPoint, string nRanking )
	{
		// The builder is reused, so it is emptied before appending.
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("[ffdd00]");
		m_TempStr.Append (nPoint);
		m_TempStr.Append ("P [33FF00FF](+3P)");
		m_UIPointSuccess.text = m_TempStr.ToString ();
	}

	public void Init( pop_select_dungeon_pvp nPOPPVP )
	{
		m_POPPVP = nPOPPVP;

		m_UIReward = gameObject.transform.Find ("reward").gameObject;
		m_UICount = m_UIReward.transform.Find ("count").GetComponent<UILabel>();
		m_UIWin = m_UIReward.transform.Find ("win").GetComponent<UILabel>();
		m_UIEffect = m_UIReward.transform.Find ("effect").GetComponent<UISprite>();

		// This label sits under "reward", so it shows only on success.
		m_UIPointSuccess = m_UIReward.transform.Find ("point").GetComponent<UILabel>();
		m_UIPointFail = gameObject.transform.Find ("fail").GetComponent<UILabel>();
	} 

	void FixedUpdate()
	{
		m_TempVec = m_UIEffect.transform.eulerAngles;
		// Turns the effect by 0.5 degrees each physics step.
		m_TempVec.z += 0.5f;

		m_UIEffect.transform.eulerAngles = m_TempVec;
	}

	public static int RewardCount( int nWin )
	{
		// Gives wins plus one, capped at 6; zero or negative wins give 2.
		if (nWin <= 1) {
			return 2;
		}
		else if (nWin <= 2) {
			return 3;
		}
		else if (nWin <= 3) {
			return 4;
		}
		else if (nWin <= 4) {
			return 5;
		}
		else if (nWin <= 5) {
			return 6;
		}
		else {
			return 6;
		}
	}
}
