/*
 * Shows one wing costume row, chosen by its index, with a buy button or a level-up/unmount button.
 * Init looks up the row's widgets and the shared page_field, page_guard and pop_confirm objects,
 * caches this wing's costs, then calls Refresh. Refresh rebuilds every widget from
 * DEF.gCostumeWing[m_Index], where a negative value means the wing is not owned. A purchase is
 * two-step: OnClick_Buy opens the shared confirm popup and sets m_WaitConfirm, then Update polls
 * Confirm each frame until the popup reports OK or cancel. On OK the wing gets level 1, is saved
 * and is equipped through ChanngeCostume.
 */
using UnityEngine;

public class scroll_item_wing : MonoBehaviour {

    private int m_Index;
    private int m_Ruby;
    private int m_Knight;
    private int m_Soul;

    /// <summary>
    /// Set only by OnClick_Buy and cleared only in Confirm. The popup is shared, so while this is
    /// false, Confirm ignores the popup's OK or cancel state and purchases made from other rows do
    /// not affect this row.
    /// </summary>
    private bool m_WaitConfirm = false;

    /// <summary>
    /// Reused for every label string to avoid a new allocation per refresh, so it is emptied before
    /// each use.
    /// </summary>
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private UISprite m_UIIcon;
    private UILabel m_UIText;
    private UISprite m_UIButtonCash;
    private UISprite m_UIButtonCashLock;
    private UILabel m_UICash;

    private UISprite m_UIButtonLevelUP;
    private UILabel m_UIButtonLevelUPText;

    private UILabel m_UILevel;
    private UISprite m_UIFocus;

    private page_field m_PageField;
    private page_guard m_PageGuard;
    private pop_confirm m_POPConfirm;
   
    public void Refresh()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        // The bracketed hex codes are label color tags. They put the wing name in one color and
        // the description on the next line in another.
        m_TempStr.Append("[FFB800FF]");
        m_TempStr.Append(GLOBAL.GetWingName(m_Index));
        m_TempStr.Append("[F3D39DFF]\n");
        m_TempStr.Append(GLOBAL.WING_TEXT[m_Index]);
        m_UIText.text = m_TempStr.ToString();
        // The icon is reset to full white before the lock branch may dim it, so a row whose
        // previous wing has since been bought does not stay grey.
        m_UIIcon.color = UG.COLOR(255.0f, 255.0f, 255.0f);
        if (DEF.gCostumeWing[m_Index] < 0)
        {
            m_UIButtonCash.gameObject.SetActive(true);
            m_UIButtonLevelUP.gameObject.SetActive(false);
            // Wing 0 has no predecessor, so it can always be bought. Every later wing needs the
            // one before it owned. For example, m_Index 3 with gCostumeWing[2] = -1 shows the
            // lock, hides the price and greys the icon to 150.
            if (m_Index > 0)
            {
                int nPreIndex = m_Index - 1;
                if (DEF.gCostumeWing[nPreIndex] < 0)
                {
                    m_UIButtonCash.spriteName = "button1_off";
                    m_UIButtonCashLock.gameObject.SetActive(true);
                    m_UICash.gameObject.SetActive(false);
                    m_UIIcon.color = UG.COLOR(150.0f, 150.0f, 150.0f);
                }
                else {
                    m_UIButtonCash.spriteName = "button2_on";
                    m_UIButtonCashLock.gameObject.SetActive(false);
                    m_UICash.gameObject.SetActive(true);
                    m_UICash.text = m_Ruby.ToString();
                }
            }
            else {
                m_UIButtonCash.spriteName = "button2_on";
                m_UIButtonCashLock.gameObject.SetActive(false);
                m_UICash.gameObject.SetActive(true);
                m_UICash.text = m_Ruby.ToString();
            }
        }
        else {
            m_UIButtonCash.gameObject.SetActive(false);
            m_UIButtonLevelUP.gameObject.SetActive(true);
            // This default is overwritten just below. The button is highlighted only when this
            // wing is the equipped one.
            m_UIButtonLevelUP.spriteName = "button1_off";
            if (DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) == m_Index)
            {
                m_UIButtonLevelUP.spriteName = "button3";
            }
            else
            {
                m_UIButtonLevelUP.spriteName = "button1_off";
            }
        }
        // Owned wings show "current/max", for example "3/10". Unowned wings hide the level.
        if (DEF.gCostumeWing[m_Index] < 0)
        {
            m_UILevel.gameObject.SetActive(false);
        }
        else {
            m_UILevel.gameObject.SetActive(true);
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(DEF.gCostumeWing[m_Index].ToString());
            m_TempStr.Append("/");
            m_TempStr.Append(DEF_COSTUME.WING_MAX_LEVEL(m_Index).ToString());
            m_UILevel.text = m_TempStr.ToString();
            // The button says level up only when this wing is equipped and below its max level.
            // Otherwise it shows the unmount word, and at max that happens even if the wing is
            // equipped.
            if (DEF.gCostumeWing[m_Index] < DEF_COSTUME.WING_MAX_LEVEL(m_Index))
            {
                if (DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) == m_Index)
                {
                    m_UIButtonLevelUPText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_LEVELUP);
                }
                else {
                    m_UIButtonLevelUPText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_COSTUME_UNMOUNT);
                }
            }
            else
            {
                m_UIButtonLevelUPText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_COSTUME_UNMOUNT);
            }
        }
    }

    /// <summary>
    /// An active lock means the previous wing is not owned. The ruby price is passed to the popup,
    /// and the answer arrives later through Update and Confirm, not through a return value.
    /// </summary>
    public void OnClick_Buy() {
        if (m_UIButtonCashLock.gameObject.activeSelf)
            return;

        m_UIButtonCash.GetComponent<motion_button>().Play();
        m_POPConfirm.Open(m_Ruby, pop_confirm.ICON.RUBY);
        m_WaitConfirm = true;
    }

    /// <summary>
    /// Unowned wings cannot be equipped, so the click is ignored.
    /// </summary>
    public void OnClick_Focus()
    {
        if (DEF.gCostumeWing[m_Index] < 0)
        {
            return;
        }
        ChanngeCostume();
    }

    /// <summary>
    /// If this wing is equipped and below max, the level-up goes to page_guard with the cached
    /// knight and soul costs. At max the click does nothing. An unequipped wing is equipped
    /// instead.
    /// </summary>
    public void OnClick_LevelUP() {
        if (DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) == m_Index)
        {
            if (DEF.gCostumeWing[m_Index] < DEF_COSTUME.WING_MAX_LEVEL(m_Index))
            {
                m_PageGuard.OnClick_LevelUP_Wing(m_Index, m_Knight, m_Soul);
            }
        }
        else {
            OnClick_Focus();
        }
    }

    /// <summary>
    /// Must run before Refresh or any click, because every reference is null until here. The
    /// lookups follow fixed hierarchy paths, so a renamed or missing object makes Find return null
    /// and the chained GetComponent throw.
    /// </summary>
    public void Init(int nIndex) {
        m_Index = nIndex;
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
        m_POPConfirm = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").Find("pop_confirm").GetComponent<pop_confirm>();
        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();
        m_UIButtonCash = transform.Find("button").GetComponent<UISprite>();
        m_UIButtonCashLock = m_UIButtonCash.transform.Find("lock").GetComponent<UISprite>();
        m_UICash = m_UIButtonCash.transform.Find("ruby").GetComponent<UILabel>();

        m_UIButtonLevelUP = transform.Find("button_up").GetComponent<UISprite>();
        m_UIButtonLevelUPText = m_UIButtonLevelUP.transform.Find("text").GetComponent<UILabel>();
        m_UILevel = transform.Find("level").GetComponent<UILabel>();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();

        m_TempStr.Remove(0, m_TempStr.Length);
        // Sprite numbers are 1-based, so index 0 uses "icon_wing_1".
        m_TempStr.Append("icon_wing_");
        m_TempStr.Append((nIndex + 1).ToString());
        m_UIIcon.spriteName = m_TempStr.ToString();

        // Costs are read once per Init, and later clicks use these cached values.
        m_Ruby = DEF_COSTUME.WING_RUBY(m_Index);
        m_Knight = DEF_COSTUME.WING_LEVELUP_KNIGHT(m_Index);
        m_Soul = DEF_COSTUME.WING_LEVELUP_SOUL(m_Index);

        this.Refresh();
    }

 
    /// <summary>
    /// Does nothing until a purchase is pending. The popup stays open-ended until it reports a
    /// result, so this may run for many frames.
    /// </summary>
    private void Confirm()
    {
        if (m_WaitConfirm)
        {
            if (m_POPConfirm.IsOK())
            {
                m_POPConfirm.UseItem();
                m_WaitConfirm = false;
                // The purchase grants level 1, which also makes the row count as owned. Both saves
                // run before equipping.
                DEF.gCostumeWing[m_Index] = 1;
                DEF.SAVE();
                DEF.SAVE_DEVICE();
                ChanngeCostume();
            }
            else if (m_POPConfirm.IsCancel())
            {
                m_WaitConfirm = false;
            }
        }
    }

    private void Update()
    {
        this.Confirm();
    }

    /// <summary>
    /// Makes this wing the focused (equipped) wing, has page_guard refresh its wing buttons and
    /// page_field apply the costume, then saves the change.
    /// </summary>
    private void ChanngeCostume()
    {
        int nLevel = DEF.gCostumeWing[m_Index];
        DEF_COSTUME.setFocus(DEF_COSTUME.SORT.WING, m_Index);
        m_PageGuard.ButtonRefresh(DEF_COSTUME.SORT.WING);
        m_PageField.ChangeCostume();
        DEF.SAVE();
    }
}
