using UnityEngine;
using System.Text;

/// <summary>
/// One pooled damage number of the soul field fight (pop_soul_field_ing): shows "-damage" where
/// it was placed, rising and fading out over 20 frames, then is free again.
/// </summary>
public class effect_damage_soulfield : MonoBehaviour
{
	int			m_Timer;
	UILabel		m_UIText;
	Vector3		m_StartVec;
	Vector3		m_TempVec;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Returns false while this number is still showing, so the caller tries the next one.
	/// </summary>
	public bool Make(long nDamage)
	{
		if(m_Timer > 0)
			return false;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("-");
		m_TempStr.Append(DEF_String.ShowShort(nDamage.ToString()));
		m_UIText.text = m_TempStr.ToString();
		m_UIText.alpha = 1f;
		m_UIText.gameObject.SetActive(true);

		transform.localPosition = m_StartVec;
		m_Timer = 1;
		return true;
	}

	/// <summary>
	/// Clears a number still showing when a fight starts over.
	/// </summary>
	public void Reset()
	{
		m_Timer = 0;
		transform.localPosition = m_StartVec;
		m_UIText.gameObject.SetActive(false);
	}

	public void Init()
	{
		m_StartVec = transform.localPosition;
		m_UIText = transform.Find("text").GetComponent<UILabel>();
		m_UIText.gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_Timer > 0)
		{
			m_Timer++;

			m_TempVec = transform.localPosition;
			m_TempVec.y += 1f;
			transform.localPosition = m_TempVec;

			if(m_Timer > 10)
				m_UIText.alpha = 1f - (m_Timer - 10) * 0.1f;

			if(m_Timer >= 20)
				Reset();
		}
	}
}
