/*
 * Keeps the knight soul label and two gauges in step with DEF. One gauge is the knight count
 * against MAX_KNIGHT_COUNT, the other the super-crit count against its soul stone value. Each
 * FixedUpdate compares the live values with cached copies and rebuilds text and fill only when
 * they differ, reusing one StringBuilder.
 */
using UnityEngine;

public class field_knightsoul : MonoBehaviour
{
    UILabel m_UICount;

    UILabel m_UIMaxKnight;
    UILabel m_UIMaxSuperCrt;
    
    UISprite m_UIGageKnight;
	UISprite m_UIGageSuperCrt;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Starting at -1 makes the first FixedUpdate refresh everything, unless a live value is itself
	/// -1.
	/// </summary>
	long m_CheckSoul = -1;
	long m_CheckMax = -1;
	long m_CheckMaxBounce = -1;
	long m_CheckCrt = -1;

	void Awake ()
	{
		m_UICount = transform.GetComponent<UILabel> ();
		m_UIGageKnight = transform.Find ("knight_gage").GetComponent<UISprite> ();
		m_UIGageSuperCrt = transform.Find ("supercrt_gage").GetComponent<UISprite> ();
		m_UIMaxKnight = m_UIGageKnight.transform.Find ("count").GetComponent<UILabel> ();
		m_UIMaxSuperCrt = m_UIGageSuperCrt.transform.Find ("count").GetComponent<UILabel> ();
	}

	void FixedUpdate ()
	{
		if (m_CheckSoul != DEF.KnightSoul)
		{
            m_CheckSoul = DEF.KnightSoul;
			m_UICount.text = m_CheckSoul.ToString ();
		}

		// Both count and maximum are cached because the ratio changes when either one does.
		if (m_CheckMax != DEF.gKnightOnceCount || m_CheckMaxBounce != DEF_Balancing.MAX_KNIGHT_COUNT)
        {
			m_CheckMax = DEF.gKnightOnceCount;
			m_CheckMaxBounce = DEF_Balancing.MAX_KNIGHT_COUNT;
			// Casting before dividing avoids integer division: 3 of 10 gives a fill of 0.3 and the
			// label 3/10.
			float tPer = (float)DEF.gKnightOnceCount;
			tPer /= DEF_Balancing.MAX_KNIGHT_COUNT;
			m_UIGageKnight.fillAmount = tPer;

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (DEF.gKnightOnceCount.ToString ());
			m_TempStr.Append ("/");
			m_TempStr.Append (DEF_Balancing.MAX_KNIGHT_COUNT.ToString ());
			m_UIMaxKnight.text = m_TempStr.ToString ();

		}

		if (m_CheckCrt != DEF.gSuperCrtCount)
		{
			m_CheckCrt = DEF.gSuperCrtCount;
			float tPer = (float)m_CheckCrt;
			long tMaxStone = DEF.getStoneValue (DEF.SoulStone.SUPERCRT);

			// A maximum of zero or less leaves the gauge empty instead of dividing by it; the
			// label still shows count/maximum.
			if (tMaxStone > 0)
			{
				tPer /= DEF.getStoneValue (DEF.SoulStone.SUPERCRT);
				m_UIGageSuperCrt.fillAmount = tPer;
			}
			else
			{
				m_UIGageSuperCrt.fillAmount = 0;
			}

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (m_CheckCrt.ToString ());
			m_TempStr.Append ("/");
			m_TempStr.Append (DEF.getStoneValue (DEF.SoulStone.SUPERCRT).ToString ());
			m_UIMaxSuperCrt.text = m_TempStr.ToString ();
		}
        
	}
}
