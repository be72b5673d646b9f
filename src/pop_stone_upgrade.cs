/*
 * Drives the soul-stone upgrade popup for one stone sort. Init caches the child widgets and wires
 * six list cells. Open picks the highest owned grade as the focus, and RefreshFocus redraws the
 * description, the selected-piece panel and the upgrade button for that grade. A base upgrade
 * spends DEF.gSoulItemBase, removes one stone of the focused grade, adds m_Value to the sort's
 * stored value and saves; OpenResult then plays effects and shows the gain until OnClick_EndResult
 * restores the selection view. Init must run before Open, since every widget field is only
 * assigned there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class pop_stone_upgrade : MonoBehaviour
{
    bool m_IngUpgrade;

    GameObject m_POP;
    pop_soul_stone m_POPStone;
    /// <summary>
    /// Six list cells under the have_list grid; Init fills slots 0 to 5, and each RefreshFocus
    /// redraws all of them.
    /// </summary>
    scroll_item_soulring[] m_Item = new scroll_item_soulring[6];

    UISprite m_UIFocusIcon;
    UILabel m_UIFocusText;
    UILabel m_UIFocusName;
    UILabel m_UIFocusValue;
    UISprite m_UIFocusEffect;

    UISprite m_UISelect;
    UISprite m_UISelectedIcon;
    UISprite m_UISelectedIconBack;
    UILabel m_UISelectedLevel;
    UILabel m_UISelectedText;
    UISprite m_UIButton;

    GameObject m_UIResultTouch;

    ParticleSystem m_EffectSuccess;
    ParticleSystem m_EffectCash;
    ParticleSystem m_EffectBase;

    UILabel m_UICash;
    UILabel m_UISoul;

    UIGrid m_UIHaveGrid;

    Vector3 m_TempVec = new Vector3();
    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Stone sort shown by this popup; set by Open and passed to every DEF and
    /// DEF_Balancing_SoulMode lookup.
    /// </summary>
    DEF.SoulStone m_Sort;

    /// <summary>
    /// m_Focus is the grade being viewed; m_Value is the amount a base upgrade of that grade adds,
    /// and RefreshFocus recomputes it whenever the focus changes.
    /// </summary>
    int m_Focus;
    int m_Value;

    /// <summary>
    /// Passed to RingLevelName in RefreshFocus; nothing in this class assigns it, so it keeps the
    /// default 0.
    /// </summary>
    int m_Level;

    UILabel[] m_UIPieceCount = new UILabel[6];

    public void Open(DEF.SoulStone nSort)
    {
        gameObject.SetActive(true);

        m_Sort = nSort;

        // Every effect and the result overlay are hidden, so a popup closed during a result
        // reopens in the selection view.
        m_EffectSuccess.gameObject.SetActive(false);
        m_EffectCash.gameObject.SetActive(false);
        m_EffectBase.gameObject.SetActive(false);
        m_UIResultTouch.gameObject.SetActive(false);
        m_UIHaveGrid.gameObject.SetActive(true);
        m_UISelect.gameObject.SetActive(true);

        m_UIFocusIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameRing((int)m_Sort);
        m_UIFocusName.text = DEF_Balancing_SoulMode.NecklaceName( (int)m_Sort );
        m_UIFocusValue.text = DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort));
        // Whether this label is active acts as a mode switch: while it is hidden, RefreshFocus and
        // OpenResult show only the current total instead of "total (+gain)".
        m_UIFocusValue.gameObject.SetActive(false);

        // Focus starts on the highest Grade among owned stones of this sort; with an empty list it
        // stays 0. For example, grades 1, 3, 2 give focus 3.
        m_Focus = 0;
        for(int i=0; i < DEF.GetSoulStoneList(nSort).Count; i++)
        {
            if( DEF.GetSoulStoneList(nSort)[i].Grade > m_Focus )
            {
                m_Focus = DEF.GetSoulStoneList(nSort)[i].Grade;
            }
        }

        Select(m_Focus);
    }

    public void OnClick_Start_Base()
    {
        // Finds the first owned stone whose grade matches the focus; the upgrade runs only if one
        // exists, whatever the button's alpha shows.
        int tSelectedIndex = -1;
        for(int i=0; i < DEF.GetSoulStoneList(m_Sort).Count; i++)
        {
            if( DEF.GetSoulStoneList(m_Sort)[i].Grade == m_Focus )
            {
                tSelectedIndex = i;
                break;
            }
        }

        if( tSelectedIndex >= 0 )
        {
            // Cost depends only on the focused grade; if DEF.gSoulItemBase is short, nothing
            // changes and no feedback is shown.
            int tNeedM = DEF_Balancing_SoulMode.getNeedBaseUpgradeRing(m_Focus);
            if( DEF.gSoulItemBase >= tNeedM )
            {
                m_IngUpgrade = true;

                // Currency, stone removal and the value increase are committed and saved before
                // the animation starts, so closing the popup during the result keeps the upgrade.
                DEF.gSoulItemBase -= tNeedM;
                DEF.GetSoulStoneList(m_Sort).RemoveAt(tSelectedIndex);

                // m_Value was set by the last RefreshFocus for this same m_Focus, so the gain
                // matches what the description showed.
                DEF.addStoneValue(m_Sort, m_Value);

                DEF.SAVE();

                StartCoroutine(OpenResult(false, m_Value));

            }
        }
    }

    public void OnClick_Start_Cash()
    {

    }

    /// <summary>
    /// Hides the popup and has the parent stone popup redraw, since the stone list and values may
    /// have changed here.
    /// </summary>
    public void OnClick_Close()
    {
        gameObject.SetActive(false);
        m_POPStone.Refresh();
    }

    public void Select(int nIndex)
    {
        RefreshFocus(nIndex);
    }

    public void OnClick_EndResult()
    {
        // Tapping the result overlay returns to the selection view and reruns Select on the same
        // grade, which may now have no stones left and so dims the button.
        m_UIResultTouch.gameObject.SetActive(false);
        m_UIFocusValue.text = DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort));
        m_IngUpgrade = false;
        m_UIFocusText.gameObject.SetActive(true);
        m_UIFocusValue.gameObject.SetActive(false);
        m_EffectSuccess.gameObject.SetActive(false);

        m_UIHaveGrid.gameObject.SetActive(true);
        m_UISelect.gameObject.SetActive(true);

        Select(m_Focus);
    }

    public void Init(pop_soul_stone nPOP)
    {
        // Every lookup uses fixed child names, so the prefab hierarchy must match these paths.
        m_POPStone = nPOP;
        m_UIFocusIcon = transform.Find("pop").Find("focus_icon").GetComponent<UISprite>();
        m_UIFocusName = transform.Find("pop").Find("focus_name").GetComponent<UILabel>();
        m_UIFocusText = transform.Find("pop").Find("focus_text").GetComponent<UILabel>();
        m_UIFocusValue = transform.Find("pop").Find("focus_value").GetComponent<UILabel>();
        m_UIFocusEffect = m_UIFocusIcon.transform.Find("effect").GetComponent<UISprite>();

        m_UIResultTouch = transform.Find("result_touch").gameObject;

        m_UISelect = transform.Find("pop").Find("select").GetComponent<UISprite>();
        m_UISelectedIcon = m_UISelect.transform.Find("select_icon").GetComponent<UISprite>();
        m_UISelectedIconBack = m_UISelectedIcon.transform.Find("back").GetComponent<UISprite>();
        m_UISelectedLevel = m_UISelect.transform.Find("select_level").GetComponent<UILabel>();
        m_UISelectedText = m_UISelect.transform.Find("select_text").GetComponent<UILabel>();
        m_UIButton = m_UISelect.transform.Find("button_base").GetComponent<UISprite>();

        m_EffectSuccess = m_UIFocusIcon.transform.Find("fx_success").GetComponent<ParticleSystem>();
        m_EffectCash = m_UISelect.transform.Find("explode_cash").GetComponent<ParticleSystem>();
        m_EffectBase = m_UISelect.transform.Find("explode_base").GetComponent<ParticleSystem>();

        m_UIHaveGrid = transform.Find("have_list").Find("Grid").GetComponent<UIGrid>();
        // Each cell is given its slot index and a back-reference to this popup.
        m_Item[0] = m_UIHaveGrid.transform.Find("icon_1").GetComponent<scroll_item_soulring>();
        m_Item[0].Init(0, this);
        m_Item[1] = m_UIHaveGrid.transform.Find("icon_2").GetComponent<scroll_item_soulring>();
        m_Item[1].Init(1, this);
        m_Item[2] = m_UIHaveGrid.transform.Find("icon_3").GetComponent<scroll_item_soulring>();
        m_Item[2].Init(2, this);
        m_Item[3] = m_UIHaveGrid.transform.Find("icon_4").GetComponent<scroll_item_soulring>();
        m_Item[3].Init(3, this);
        m_Item[4] = m_UIHaveGrid.transform.Find("icon_5").GetComponent<scroll_item_soulring>();
        m_Item[4].Init(4, this);
        m_Item[5] = m_UIHaveGrid.transform.Find("icon_6").GetComponent<scroll_item_soulring>();
        m_Item[5].Init(5, this);

        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UISoul = transform.Find("soul").GetComponent<UILabel>();
    }

    IEnumerator OpenResult(bool nCash, long tUPvalue)
    {
        // Plays the base or cash explosion for 0.8 seconds, then the success effect, and switches
        // to the result view showing "+tUPvalue"; the overlay stays until OnClick_EndResult.
        if (nCash)
        {
            m_EffectCash.gameObject.SetActive(true);
            m_EffectCash.Play();
        }
        else
        {
            m_EffectBase.gameObject.SetActive(true);
            m_EffectBase.Play();
        }

        yield return new WaitForSeconds(0.8f);

        m_EffectCash.gameObject.SetActive(false);
        m_EffectBase.gameObject.SetActive(false);

            m_EffectSuccess.gameObject.SetActive(true);
            m_EffectSuccess.Play();

        // Same text rule as RefreshFocus; DEF.getStoneValue already includes the gain here,
        // because OnClick_Start_Base added it before starting this coroutine.
        if (m_UIFocusValue.gameObject.activeSelf)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort)));
            m_TempStr.Append(" (+");
            m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, m_Value));
            m_TempStr.Append(")");
            m_UIFocusText.text = DEF_Balancing_SoulMode.NecklaceText((int)m_Sort).Replace("{P}", m_TempStr.ToString());
        }
        else
        {
            m_UIFocusText.text = DEF_Balancing_SoulMode.NecklaceText((int)m_Sort).Replace("{P}", DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort)));
        }
        // Green marks the post-upgrade text; RefreshFocus resets it to white.
        m_UIFocusText.GetComponent<UILabel>().color = UG.COLOR(167, 255, 0);

        m_UIHaveGrid.gameObject.SetActive(false);
        m_UISelect.gameObject.SetActive(false);

        m_UIResultTouch.gameObject.SetActive(true);

        m_UIFocusText.gameObject.SetActive(true);
        // Showing the value label switches later text refreshes to the "total (+gain)" form and
        // speeds up the glow rotation in FixedUpdate.
        m_UIFocusValue.gameObject.SetActive(true);
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("+");
        m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, tUPvalue));
        m_UIFocusValue.text = m_TempStr.ToString();

        yield return null;
    }

    void FixedUpdate()
    {
        // Spins the glow 1 degree per fixed step while the gain is shown and 0.3 otherwise; at
        // Unity's default 0.02 s step, that is 50 and 15 degrees per second.
        m_TempVec = m_UIFocusEffect.transform.eulerAngles;
        if (m_UIFocusValue.gameObject.activeSelf)
            m_TempVec.z += 1f;
        else
            m_TempVec.z += 0.3f;
        m_UIFocusEffect.transform.eulerAngles = m_TempVec;

        if( DEF.gBACKKEY )
        {
            // The global back-key flag is cleared before closing, so no other handler acts on the
            // same press.
            DEF.gBACKKEY = false;
            OnClick_Close();
        }
    }

    void RefreshFocus(int nIndex)
    {
        m_Focus = nIndex;
        // The balancing table is read at index m_Focus * 3; for example, grade 2 reads entry 6.
        // PieceText below uses the same index.
        m_Value = DEF_Balancing_SoulMode.getStoneValue(m_Sort, m_Focus * 3);

        m_UIFocusText.gameObject.SetActive(true);

        m_UIFocusText.GetComponent<UILabel>().color = UG.COLOR(255, 255, 255);
        if (m_UIFocusValue.gameObject.activeSelf)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort)));
            m_TempStr.Append(" (+");
            m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, m_Value));
            m_TempStr.Append(")");
            m_UIFocusText.text = DEF_Balancing_SoulMode.NecklaceText((int)m_Sort).Replace("{P}", m_TempStr.ToString());
        }
        else
        {
            m_UIFocusText.text = DEF_Balancing_SoulMode.NecklaceText((int)m_Sort).Replace("{P}", DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF.getStoneValue(m_Sort)));
        }

        m_UISelectedIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone( (int)m_Sort );
        m_UISelectedIconBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(m_Focus);
        m_UISelectedLevel.text = DEF_Balancing_SoulMode.RingLevelName(m_Focus, m_Level);

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append( DEF_Balancing_SoulMode.PieceName((int)m_Sort, m_Focus) );
        // Name and description go on separate lines; "[-]" is NGUI markup that ends any colour set
        // inside the name.
        m_TempStr.Append("\n[-]");
        m_TempStr.Append(DEF_Balancing_SoulMode.PieceText((int)m_Sort, m_Focus*3));

        m_UISelectedText.text = m_TempStr.ToString();

        m_UISelectedText.gameObject.SetActive(true);

        // Every cell redraws with the new focus grade and sort.
        for (int i=0; i<m_Item.Length; i++)
        {
            m_Item[i].RefreshFocus( m_Focus );
            m_Item[i].Refresh(m_Sort);
        }

        bool tCompl = false;
        // The button stays dimmed at 0.2 alpha unless at least one owned stone has the focused
        // grade.
        m_UIButton.alpha = 0.2f;
        for (int i = 0; i < DEF.GetSoulStoneList(m_Sort).Count; i++)
        {
            if( DEF.GetSoulStoneList(m_Sort)[i].Grade == m_Focus )
            {
                tCompl = true;
                m_UIButton.alpha = 1f;
                break;
            }
        }
    }

}
