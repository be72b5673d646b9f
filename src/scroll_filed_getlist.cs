/*
 * Displays one row of a pickup list for pop_soul_field_ing. Init fixes the row's index and parent
 * and tints its flash sprite. Refresh reads the matching count, shows or hides the row, and starts
 * a flash when the count changes; FixedUpdate plays that flash. Index 0 is gold, 1–6 ring sets,
 * 7–12 weapon sets, and 13–18 relice sets.
 */
using UnityEngine;
using ScottGarland;

public class scroll_filed_getlist : MonoBehaviour
{
    int m_Index = 0;

    UISprite m_Effect = null;

    UILabel m_Text = null;

    pop_soul_field_ing m_PageField = null;

    int m_EffectTimer = 0;
    /// <summary>
    /// Last positive count seen. It is updated only while the count is above zero, so a count that
    /// drops to zero and returns to the same value doesn't flash.
    /// </summary>
    int m_Before = 0;

    public void Refresh()
    {
        m_Text.text = "-";
        // Clears the flash each call; if a flash is running, the next FixedUpdate restores its
        // alpha.
        m_Effect.alpha = 0.0f;

        if (m_Index == 0)
        {
            if (m_PageField.GetGoldNow > 0)
            {
                this.gameObject.SetActive(true);
                m_Text.text = GLOBAL.SOUL_FIELD_GETLIST_GOLD.Replace("[G]", m_PageField.GetGoldNow.ToString());
                if (m_Before != m_PageField.GetGoldNow)
                {
                    m_Before = m_PageField.GetGoldNow;
                    m_EffectTimer = 1;
                }
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
        else if (m_Index <= 6)
        {
            // For example, index 3 gives tSetIndex 2, which reads ring slot 2 and labels it set 3.
            int tSetIndex = m_Index - 1;

            if(m_PageField.GetRingNow(tSetIndex) > 0)
            { 
                this.gameObject.SetActive(true);
                m_Text.text = GLOBAL.SOUL_FIELD_GETLIST_RING.Replace("[S]", (tSetIndex + 1).ToString()).Replace("[C]", m_PageField.GetRingNow(tSetIndex).ToString());

                if (m_Before != m_PageField.GetRingNow(tSetIndex))
                {
                    m_Before = m_PageField.GetRingNow(tSetIndex);
                    m_EffectTimer = 1;
                }
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
        else if (m_Index <= 12)
        {
            // For example, index 9 gives tSetIndex 2, so the label shows weapon set 3.
            int tSetIndex = m_Index - 7;

            if (m_PageField.GetWeaponNow(tSetIndex) > 0)
            {
                this.gameObject.SetActive(true);
                m_Text.text = GLOBAL.SOUL_FIELD_GETLIST_WEAPON.Replace("[S]", (tSetIndex + 1).ToString()).Replace("[C]", m_PageField.GetWeaponNow(tSetIndex).ToString());

                if (m_Before != m_PageField.GetWeaponNow(tSetIndex))
                {
                    m_Before = m_PageField.GetWeaponNow(tSetIndex);
                    m_EffectTimer = 1;
                }
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
        else if (m_Index <= 18)
        {
            int tSetIndex = m_Index - 13;

            if (m_PageField.GetReliceNow(tSetIndex) > 0)
            {
                this.gameObject.SetActive(true);
                m_Text.text = GLOBAL.SOUL_FIELD_GETLIST_RELICE.Replace("[S]", (tSetIndex + 1).ToString()).Replace("[C]", m_PageField.GetReliceNow(tSetIndex).ToString());

                if (m_Before != m_PageField.GetReliceNow(tSetIndex))
                {
                    m_Before = m_PageField.GetReliceNow(tSetIndex);
                    m_EffectTimer = 1;
                }
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }

        else
        {
            // Indexes above 18 show "-" and leave the row's visibility unchanged.
            m_Text.text = "-";
        }

    }

    /// <summary>
    /// Must run before Refresh, which uses the children looked up here.
    /// </summary>
    public void Init(pop_soul_field_ing nField, int nIndex)
    {
        m_Index = nIndex;
        m_PageField = nField;

        m_Effect = this.transform.Find("effect").GetComponent<UISprite>();
        m_Text = this.transform.Find("name").GetComponent<UILabel>();

        m_Effect.alpha = 0.0f;

        // The flash tint depends on the category; an index above 18 keeps the sprite's own colour.
        if(m_Index == 0)
        {
            m_Effect.color = DEF.getColor(255, 237, 00);
        }
        else if (m_Index <= 6)
        {
            m_Effect.color = DEF.getColor(30, 255, 00);
        }
        else if (m_Index <= 12)
        {
            m_Effect.color = DEF.getColor(00, 213, 255);
        }
        else if(m_Index <= 18)
        {
            m_Effect.color = DEF.getColor(255, 00, 227);
        }
        


    }


    void FixedUpdate()
    {
        // Starting from 1, the first tick shows 0.02. Alpha climbs to its peak of 0.1 at tick 10,
        // falls to 0.01 at tick 19, and at 20 turns off and stops.
        if (m_EffectTimer > 0)
        {
            m_EffectTimer++;



            if (m_EffectTimer < 10)
            {
                m_Effect.alpha = 0.01f * m_EffectTimer;
            }
            else if (m_EffectTimer < 20)
            {
                m_Effect.alpha = 0.1f - (0.01f * (m_EffectTimer - 10));
            }
            else
            {
                m_Effect.alpha = 0.0f;
                m_EffectTimer = 0;
            }
        }

    }

}
