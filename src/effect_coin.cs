using UnityEngine;

/// <summary>
/// A cash piece dropped on the field by a killed monster (page_field.MakeCash, every fifth kill
/// by chance). It lies where it fell until the player taps the field, which collects one piece
/// per tap for one cash; it then rises and fades out over twenty frames.
/// </summary>
public class effect_coin : MonoBehaviour
{
	/// <summary>
	/// Cash one piece gives.
	/// </summary>
	const int CASH = 1;

	bool			m_Make;
	int				m_GetTimer;
	int				m_DropTimer;

	field			m_Field;
	SpriteRenderer	m_UICoin;

	Vector3			m_EndVec;
	Vector3			m_TempVec;

	/// <summary>
	/// Drops the piece at nVec (field local position). Returns false while this piece is still
	/// lying or fading, so page_field tries the next one.
	/// </summary>
	public bool Make(Vector3 nVec, int nIndex)
	{
		if(m_Make)
			return false;

		m_Make = true;
		m_GetTimer = 0;
		m_DropTimer = 1;
		gameObject.SetActive(true);

		m_UICoin.sprite = m_Field.getCashIcon();
		m_UICoin.color = UG.COLOR(255, 255, 255, 1f);

		// It falls onto nVec from a little above.
		m_EndVec = nVec;
		m_TempVec = nVec;
		m_TempVec.y += 0.2f;
		transform.localPosition = m_TempVec;
		return true;
	}

	/// <summary>
	/// Collects the piece if it lies on the field; returns whether it did, so one tap collects one
	/// piece.
	/// </summary>
	public bool OnClick()
	{
		if(m_Make && m_GetTimer == 0)
		{
			m_GetTimer = 1;
			DEF.UseCash(CASH);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Show and Hidden keep a lying piece across a dungeon: hidden while in it, shown after.
	/// </summary>
	public void Show()
	{
		if(m_Make)
			gameObject.SetActive(true);
	}

	public void Hidden()
	{
		if(m_Make)
			gameObject.SetActive(false);
	}

	public void Init()
	{
		m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
		m_UICoin = transform.GetComponent<SpriteRenderer>();

		gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_DropTimer > 0)
		{
			m_DropTimer++;
			m_TempVec = transform.localPosition;
			m_TempVec.y -= 0.04f;
			if(m_TempVec.y <= m_EndVec.y)
			{
				m_TempVec.y = m_EndVec.y;
				m_DropTimer = 0;
			}
			transform.localPosition = m_TempVec;
		}

		if(m_GetTimer > 0)
		{
			m_GetTimer++;

			m_TempVec = transform.localPosition;
			m_TempVec.y += 0.005f;
			transform.localPosition = m_TempVec;
			m_UICoin.color = UG.COLOR(255, 255, 255, 1f - m_GetTimer * 0.05f);

			if(m_GetTimer >= 20)
			{
				m_GetTimer = 0;
				m_Make = false;
				gameObject.SetActive(false);
			}
		}
	}
}
