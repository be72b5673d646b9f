using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// One pooled damage number on the field. StartMotion takes a free number, waits out the given
/// delay (the swing of the attack), then shows it over the one hit (the monster for HERO and PET,
/// the hero for MONSTER), rising and fading out over 30 frames, after which it is free again.
/// </summary>
public class effect_damage : MonoBehaviour
{
	public enum SORT
	{
		HERO,
		MONSTER,
		PET,
	}

	/// <summary>
	/// Frames the number stays up, and the frame it starts to fade.
	/// </summary>
	const int SHOW_FRAME = 30;
	const int FADE_FRAME = 15;

	int			m_Index;
	/// <summary>
	/// 0 when free; otherwise the frame of the shown number, counted once the delay has passed.
	/// </summary>
	int			m_Timer;
	float		m_Wait;
	bool		m_Busy;
	bool		m_Critical;

	UILabel		m_UIText;
	UISprite	m_UICritical;

	Vector3		m_StartVec;
	Vector3		m_TempVec;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Shows nDamage plus nCritical as one number. On the field (nField true) both are amounts of
	/// damage; in the soul dungeon (nField false) the damage already holds the critical part and
	/// nCritical only says the hit was critical (dungeon_4 passes 0 or 1). Returns false when this
	/// number is still in use, so the caller tries the next one in its pool.
	/// </summary>
	public bool StartMotion(SORT nSort, float nWait, BigInteger nDamage, BigInteger nCritical, bool nSuperCritical, bool nField)
	{
		if(m_Busy)
			return false;

		m_Busy = true;
		m_Timer = 0;
		m_Wait = nWait;

		BigInteger nShow = nDamage;
		if(nField)
			nShow = nDamage + nCritical;

		m_TempStr.Remove(0, m_TempStr.Length);
		if(nSort == SORT.MONSTER)
			m_TempStr.Append("-");
		m_TempStr.Append(DEF_String.ShowShort(nShow.ToString()));
		m_UIText.text = m_TempStr.ToString();

		// Hero numbers are white, pet numbers green and the monster's hits on the hero red.
		if(nSort == SORT.HERO)
			m_UIText.color = UG.COLOR(255, 255, 255);
		else if(nSort == SORT.PET)
			m_UIText.color = UG.COLOR(120, 255, 0);
		else
			m_UIText.color = UG.COLOR(255, 60, 60);

		m_Critical = nCritical > 0 || nSuperCritical;
		if(m_Critical)
			m_UICritical.spriteName = nSuperCritical ? "super" : "critical";

		// Numbers start a little apart by pool index so several hits do not cover each other; the
		// hero stands left of the monster.
		m_TempVec = m_StartVec;
		m_TempVec.x += (m_Index % 4) * 0.05f;
		if(nSort == SORT.MONSTER)
			m_TempVec.x -= 0.9f;
		transform.localPosition = m_TempVec;

		m_UIText.alpha = 1f;
		m_UICritical.alpha = 1f;
		m_UIText.gameObject.SetActive(false);
		m_UICritical.gameObject.SetActive(false);
		return true;
	}

	public void Init(int nIndex)
	{
		m_Index = nIndex;
		m_StartVec = transform.localPosition;

		m_UIText = transform.Find("text").GetComponent<UILabel>();
		m_UICritical = transform.Find("critical").GetComponent<UISprite>();

		m_UIText.gameObject.SetActive(false);
		m_UICritical.gameObject.SetActive(false);
		m_Busy = false;
	}

	void Update()
	{
		if(!m_Busy)
			return;

		if(m_Timer == 0)
		{
			m_Wait -= Time.deltaTime;
			if(m_Wait > 0)
				return;
			m_Timer = 1;
			m_UIText.gameObject.SetActive(true);
			m_UICritical.gameObject.SetActive(m_Critical);
		}

		m_Timer++;

		m_TempVec = transform.localPosition;
		m_TempVec.y += 0.004f;
		transform.localPosition = m_TempVec;

		if(m_Timer > FADE_FRAME)
		{
			float fAlpha = 1f - (m_Timer - FADE_FRAME) / (float)(SHOW_FRAME - FADE_FRAME);
			m_UIText.alpha = fAlpha;
			m_UICritical.alpha = fAlpha;
		}

		if(m_Timer >= SHOW_FRAME)
		{
			m_Busy = false;
			m_Timer = 0;
			m_UIText.gameObject.SetActive(false);
			m_UICritical.gameObject.SetActive(false);
		}
	}
}
