using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// The gold a killed field monster gives, paid when page_field makes this number (MakeCoin, on
/// the monster's death frames) and shown over the monster as "+gold", rising and fading over 30
/// frames. A one-hit kill may pay double: the dimension item 1 gives its value in percent as the
/// chance ("monster one-kill: [%]% chance of double gold").
/// </summary>
public class effect_coin_count : MonoBehaviour
{
	int			m_Timer;

	UILabel		m_UICount;
	Vector3		m_StartVec;
	Vector3		m_TempVec;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Pays the monster's gold and starts the number; returns false while this number is still
	/// showing, so page_field tries the next one. Nothing is paid then.
	/// </summary>
	public bool Make(bool nOneKill)
	{
		if(m_Timer > 0)
			return false;

		BigInteger nGold = DEF_Balancing_Monster.getMonsterGold;
		if(nOneKill)
		{
			int nRnd = Random.Range(0, 10000) % 100;
			if(pop_dimention.GetValue(1) > nRnd)
				nGold *= 2;
		}
		DEF.PlusCoin(nGold);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("+");
		m_TempStr.Append(DEF_String.ShowShort(nGold.ToString()));
		m_UICount.text = m_TempStr.ToString();
		m_UICount.alpha = 1f;

		transform.localPosition = m_StartVec;
		gameObject.SetActive(true);
		m_Timer = 1;
		return true;
	}

	public void Init()
	{
		m_StartVec = transform.localPosition;
		m_UICount = transform.Find("count").GetComponent<UILabel>();

		gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_Timer > 0)
		{
			m_Timer++;

			m_TempVec = transform.localPosition;
			m_TempVec.y += 0.004f;
			transform.localPosition = m_TempVec;

			if(m_Timer > 15)
				m_UICount.alpha = 1f - (m_Timer - 15) / 15f;

			if(m_Timer >= 30)
			{
				m_Timer = 0;
				gameObject.SetActive(false);
			}
		}
	}
}
