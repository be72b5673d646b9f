using UnityEngine;

/// <summary>
/// The monster on the field, drawn with the sprites of the field table. Load picks the picture
/// (field monsters by index, the dungeons their own) and shows it; the states play short motions:
/// SHOW fades it in, ATTACK lunges, DAMAGE shakes and flashes, all three ending in NORMAL; DIE
/// fades it out and stays; WAIT holds still until told otherwise.
/// </summary>
public class Monster : MonoBehaviour
{
	public enum DRAW
	{
		SHOW,
		DIE,
		NORMAL,
		WAIT,
		ATTACK,
		DAMAGE,
	}

	DRAW				m_State = DRAW.NORMAL;
	/// <summary>
	/// Frame of the running motion, 0 when none runs.
	/// </summary>
	int					m_Timer;

	field				m_Field;
	SpriteRenderer		m_UIMonster;

	Vector3				m_BaseVec;
	Vector3				m_TempVec;

	public DRAW GetState
	{
		get { return m_State; }
	}

	/// <summary>
	/// nIndex is the field monster index (from 1, as the stage) or, with nDungeon, the dungeon:
	/// 0 the time dungeon, 1 the infinity dungeon, 2 the boss, 3 the soul dungeon.
	/// </summary>
	public void Load(int nIndex, bool nDungeon)
	{
		if(nDungeon)
		{
			if(nIndex == 0)
				m_UIMonster.sprite = m_Field.getMonsterDungeon1();
			else if(nIndex == 1)
				m_UIMonster.sprite = m_Field.getMonsterDungeon2((int)(DEF.gDungeon2Meter % m_Field.m_MonsterDungeon2.Length));
			else if(nIndex == 2)
				m_UIMonster.sprite = m_Field.getMonsterDungeon3();
			else
				m_UIMonster.sprite = m_Field.getMonsterSoulDungeon(DEF.gDungeonSoulFocus % m_Field.m_MonsterSoulDungeon.Length);
		}
		else
		{
			// Field monsters repeat through the table, stage 1 being its first picture.
			int nSprite = (nIndex - 1) % m_Field.m_Monster.Length;
			nSprite = nSprite < 0 ? 0 : nSprite;
			m_UIMonster.sprite = m_Field.getMonster(nSprite);
		}

		SetState(DRAW.SHOW);
	}

	public void SetState(DRAW nState)
	{
		// A new motion starts from where the monster stands when no other motion is moving it.
		if(m_Timer == 0 || (m_State != DRAW.ATTACK && m_State != DRAW.DAMAGE))
			m_BaseVec = transform.localPosition;
		else
			transform.localPosition = m_BaseVec;

		m_State = nState;
		m_Timer = 1;
		m_UIMonster.color = UG.COLOR(255, 255, 255, m_State == DRAW.SHOW ? 0f : 1f);
	}

	void Awake()
	{
		m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
		m_UIMonster = transform.GetComponent<SpriteRenderer>();
	}

	void Update()
	{
		if(m_Timer == 0)
			return;

		m_Timer++;

		if(m_State == DRAW.SHOW)
		{
			// Alpha 0.2 a frame, so the monster is fully shown on the sixth frame.
			float fAlpha = (m_Timer - 1) * 0.2f;
			if(fAlpha >= 1f)
			{
				m_UIMonster.color = UG.COLOR(255, 255, 255, 1f);
				EndMotion(DRAW.NORMAL);
			}
			else
			{
				m_UIMonster.color = UG.COLOR(255, 255, 255, fAlpha);
			}
		}
		else if(m_State == DRAW.ATTACK)
		{
			// Four frames toward the hero, four back.
			int nStep = m_Timer - 1;
			m_TempVec = m_BaseVec;
			m_TempVec.x -= (nStep <= 4 ? nStep : 8 - nStep) * 0.03f;
			transform.localPosition = m_TempVec;
			if(nStep >= 8)
			{
				transform.localPosition = m_BaseVec;
				EndMotion(DRAW.NORMAL);
			}
		}
		else if(m_State == DRAW.DAMAGE)
		{
			// Six frames of shaking, tinted red.
			int nStep = m_Timer - 1;
			m_TempVec = m_BaseVec;
			m_TempVec.x += (nStep % 2 == 0 ? 0.02f : -0.02f);
			transform.localPosition = m_TempVec;
			m_UIMonster.color = UG.COLOR(255, 150, 150, 1f);
			if(nStep >= 6)
			{
				transform.localPosition = m_BaseVec;
				m_UIMonster.color = UG.COLOR(255, 255, 255, 1f);
				EndMotion(DRAW.NORMAL);
			}
		}
		else if(m_State == DRAW.DIE)
		{
			// Fades out over ten frames and stays hidden until the next Load.
			float fAlpha = 1f - (m_Timer - 1) * 0.1f;
			fAlpha = fAlpha < 0f ? 0f : fAlpha;
			m_UIMonster.color = UG.COLOR(255, 255, 255, fAlpha);
			if(fAlpha <= 0f)
				m_Timer = 0;
		}
		else
		{
			m_Timer = 0;
		}
	}

	void EndMotion(DRAW nState)
	{
		m_State = nState;
		m_Timer = 0;
	}
}
