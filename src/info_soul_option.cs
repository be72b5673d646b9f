/*
 * Shows the bonus options of a soul-mode weapon as a list of label rows. Awake finds the "empty"
 * label and the rows "option1" to "option5" under "list", each with a child "value" label. Refresh
 * first hides everything. It then shows only the empty label when the weapon's Grade is 0, or
 * otherwise fills rows in order with a title and a "+N%" text for each option slot whose value is
 * positive. Rows are packed, so row k holds the k-th positive option rather than slot k.
 */
using UnityEngine;

public class info_soul_option : MonoBehaviour 
{
    struct_soulmode_weapon	m_Weapon;


    UILabel			m_UIOptionEmpty;
    UILabel[]				m_UIOption;
    UILabel[]				m_UIOptionValue;
    
    /// <summary>
    /// Reused buffer for composed strings; it is cleared before each use.
    /// </summary>
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    
	public void Refresh( struct_soulmode_weapon nWeapon )
    {
        m_Weapon = nWeapon;

        // Hiding every row first keeps rows from a weapon that had more options from staying
        // visible.
        m_UIOptionEmpty.gameObject.SetActive(false);
        for (int i = 0; i < m_UIOption.Length; ++i)
        {
            m_UIOption[i].gameObject.SetActive(false);
        }

        // Grade 0 counts as "no options", whatever GetOption would return.
        if (m_Weapon.Grade == 0)
        {
            m_UIOptionEmpty.gameObject.SetActive(true);
            return;
        }


        // l_Count is the next free row and advances only for positive options: option values (5,
        // 0, 3, 0, 0, 0) fill row 0 with slot 0 and row 1 with slot 2.
        int		l_Count = 0;
        for (int i = 0; i < 6; ++i)
        {
            int option  = m_Weapon.GetOption(i);

            if (option > 0)
            {
                m_UIOption[l_Count].gameObject.SetActive(true);
                m_UIOption[l_Count].text = GetText(i);

                // Example: an option value of 12 becomes "+12%".
                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append("+"); 
                m_TempStr.Append(option.ToString());
                m_TempStr.Append("%");

                m_UIOptionValue[l_Count].text = m_TempStr.ToString();
                l_Count++;

            }
        }
    }
      
    void Awake()
    {
        m_UIOptionEmpty = base.transform.Find("list").Find("empty").GetComponent<UILabel>();
        m_UIOption = new UILabel[5];
        m_UIOptionValue = new UILabel[5];

         for (int i = 0; i < 5; ++i)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("option");
            m_TempStr.Append( (i + 1).ToString());
            
            m_UIOption[i] = base.transform.Find("list").Find(m_TempStr.ToString()).GetComponent<UILabel>();
            m_UIOptionValue[i] = m_UIOption[i].transform.Find("value").GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// Maps an option slot to its title text; slots 0 to 4 have their own checks, and any other
    /// value, including slot 5, falls through to the SPD title.
    /// </summary>
    string      GetText( int nOption )
    {
        if (nOption == 0)
            return GLOBAL.WORD_SOUL_TITLE_ATT;

        if (nOption == 1)
            return GLOBAL.WORD_SOUL_TITLE_DEF;

        if (nOption == 2)
            return GLOBAL.WORD_SOUL_TITLE_HP;

        if (nOption == 3)
            return GLOBAL.WORD_SOUL_TITLE_CRT;

        if (nOption == 4)
            return GLOBAL.WORD_SOUL_TITLE_CRT_RATE;

        return GLOBAL.WORD_SOUL_TITLE_SPD;
    }
}
