using UnityEngine;
using System.Text;

/// <summary>
/// One row of the honor-emblem screen: the emblems of the focused kind at level m_Index (0..59),
/// with how many are held and what one gives. Rows with none held are hidden. A tap opens the
/// entry popup (level-up, super-up or decomposition) for the stack.
/// </summary>
public class scroll_item_have_honor_emblem : MonoBehaviour
{
    /// <summary>
    /// The zero-based emblem level this row shows; pop_nacklace.StartEffect indexes rows by it.
    /// </summary>
    private int m_Index;
    private pop_nacklace m_POPNacklace;

    private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
    private int m_Count;
    private int m_Effect;

    private UISprite m_UIIcon;
    private UILabel m_UILevel;
    private UILabel m_UICount;
    private UILabel m_UIText;
    private UISprite m_UIEffect;

    private StringBuilder m_TempStr = new StringBuilder();

    public void Refresh(DEF_Balancing_Emble.HONOR_EMBLE nSort)
    {
        m_Sort = nSort;
        m_Count = DEF_Balancing_Emble.EmbleNacklaceLevelCount(nSort, m_Index);

        if (m_Count <= 0)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble(nSort, m_Index);

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((m_Index + 1).ToString());
        m_UILevel.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(m_Count.ToString());
        m_UICount.text = m_TempStr.ToString();

        // The drop-rate kind (8) shows a plain number, every other kind a percent, as the super
        // view of pop_nacklace does.
        string tValue = DEF_Balancing_Emble.getHonorEmbleValue(nSort, m_Index).ToString();
        if ((int)nSort != 8)
            tValue += "%";
        m_UIText.text = GLOBAL.HONOR_EMBLE_TEXT[(int)nSort].Replace("{P}", tValue);
    }

    public void OnClick()
    {
        m_POPNacklace.OpenFirstPOP(m_Index, m_Count);
    }

    public void OnClick_Decomposition()
    {
        m_POPNacklace.OpenDecompositionPOP(m_Index, m_Count);
    }

    /// <summary>
    /// A short flash over the row after a level-up made an emblem of this level.
    /// </summary>
    public void StartEffect()
    {
        m_Effect = 1;
    }

    /// <summary>
    /// Alpha falls from 0.18 by 0.02 a frame; the tenth frame ends the flash.
    /// </summary>
    private void Update()
    {
        if (m_Effect > 0)
        {
            m_Effect++;
            m_UIEffect.gameObject.SetActive(true);
            m_UIEffect.alpha = 0.2f - (float)m_Effect * 0.02f;
            if (m_Effect == 10)
            {
                m_Effect = 0;
                m_UIEffect.alpha = 1f;
                m_UIEffect.gameObject.SetActive(false);
            }
        }
    }

    public void Init(int nIndex, pop_nacklace nPOPNacklace)
    {
        m_Index = nIndex;
        m_POPNacklace = nPOPNacklace;

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();
        m_UICount = transform.Find("count").GetComponent<UILabel>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();
        m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
        m_UIEffect.gameObject.SetActive(false);
    }
}
