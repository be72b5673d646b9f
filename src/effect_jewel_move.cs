using UnityEngine;
using ScottGarland;

/// <summary>
/// A jewel (material) a hit or killed field monster drops (page_field.MakeJewel). It hops out of
/// the monster, then flies up toward the bag and is put in it on arrival, if the bag has room.
/// </summary>
public class effect_jewel_move : MonoBehaviour
{
	/// <summary>
	/// Frames of the hop and of the flight.
	/// </summary>
	const int HOP_FRAME = 10;
	const int MOVE_FRAME = 15;

	int				m_Timer;
	int				m_Sort;
	BigInteger		m_Count = 0;

	field			m_Field;
	SpriteRenderer	m_UIJewel;

	Vector3			m_StartVec;
	Vector3			m_HopVec;
	Vector3			m_EndVec;
	Vector3			m_TempVec;

	/// <summary>
	/// Drops nCount jewels of sort nSort. nOrder, the place of this jewel among those dropped
	/// together, spreads them apart. Returns false while this jewel is still moving.
	/// </summary>
	public bool Make(int nIndex, int nSort, BigInteger nCount, int nOrder)
	{
		if(m_Timer > 0)
			return false;

		m_Sort = nSort;
		m_Count = nCount;

		m_UIJewel.sprite = m_Field.getJewel(nSort);

		m_StartVec.Set(5.87f, 0.45f, 0f);
		m_HopVec.Set(5.87f - 0.15f - nOrder * 0.05f, 0.6f, 0f);
		m_EndVec.Set(5.2f, 1.2f, 0f);
		transform.localPosition = m_StartVec;

		gameObject.SetActive(true);
		m_Timer = 1;
		return true;
	}

	public void Init()
	{
		m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
		m_UIJewel = transform.GetComponent<SpriteRenderer>();

		gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_Timer == 0)
			return;

		m_Timer++;

		if(m_Timer <= HOP_FRAME)
		{
			transform.localPosition = Vector3.Lerp(m_StartVec, m_HopVec, m_Timer / (float)HOP_FRAME);
		}
		else if(m_Timer <= HOP_FRAME + MOVE_FRAME)
		{
			transform.localPosition = Vector3.Lerp(m_HopVec, m_EndVec, (m_Timer - HOP_FRAME) / (float)MOVE_FRAME);
		}
		else
		{
			// Into the bag, as far as it holds.
			if(DEF.getJewelTotal + m_Count < DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel))
				DEF.gJewel[m_Sort] += m_Count;

			m_Timer = 0;
			gameObject.SetActive(false);
		}
	}
}
