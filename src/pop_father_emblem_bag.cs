/*
 * Runs the item bag popup opened from a father emblem slot. It lists 100 bag views, shows the
 * details of one focused item and offers equip, unequip, draw, exchange, assemble and disassemble
 * actions. Open stores the slot it serves in m_SettingFocus and picks a starting focus. SetFocus
 * redraws the detail panel and decides which buttons are live from whether and where the focused
 * item is equipped. Actions change DEF state and save it both ways; equip changes also close the
 * bag and refresh the parent pop_father_emblem, which Init receives and which wires the four child
 * popups back to this bag.
 */
using UnityEngine;

public class pop_father_emblem_bag : MonoBehaviour
{
    /// <summary>
    /// Bag index of the focused item; m_SettingFocus is the slot index on the parent screen that
    /// this bag was opened for.
    /// </summary>
    [SerializeField]
    int m_Focus;
    [SerializeField]
    int m_SettingFocus;

    [SerializeField]
    pop_father_emblem m_POPFatherEmble;
    [SerializeField]
    pop_father_item_get m_POPFatherEmbleGet;
    [SerializeField]
    pop_father_emblem_exchange m_POPFatherEmbleExchange;
    [SerializeField]
    pop_father_item_assemble m_POPAssemble;
    [SerializeField]
    pop_father_item_disassemble m_POPDisAssemble;

    [SerializeField]
    motion_pop m_Motion;

    [SerializeField]
    UIScrollView m_UIScroll;
    [SerializeField]
    UIGrid m_UIGrid;

    [SerializeField]
    UISprite m_UIIconFocus;
    [SerializeField]
    UISprite m_UIIcon;
    [SerializeField]
    ug_arrow m_UIStar;
    [SerializeField]
    UILabel m_UIText;
    [SerializeField]
    UILabel m_UIFatherEmblem;

    [SerializeField]
    UISprite m_UIButtonSetON;
    [SerializeField]
    UISprite m_UIButtonSetOFF;

    [SerializeField]
    UISprite m_UIButtonAssemble;
    [SerializeField]
    UISprite m_UIButtonDisassemble;

    /// <summary>
    /// One view per bag index from 0 to 99, filled by Init; Open scans the same range.
    /// </summary>
    [SerializeField]
    scroll_item_father_bag[] m_Item = new scroll_item_father_bag[100];

    public void Open(int nSettingFocus)
    {
        m_SettingFocus = nSettingFocus;
        DEF.DEBUG("m_SettingFocus : " + m_SettingFocus);

        gameObject.SetActive(true);
        // The exchange popup is hidden on every open, so the bag list shows first.
        m_POPFatherEmbleExchange.gameObject.SetActive(false);
        Refresh();

        // A negative result means the slot holds nothing, so a default focus is chosen instead of
        // the equipped item.
        int tSetting = DEF_Balancing_Emble_Father.ItemInfoSetting(m_SettingFocus);
        if (tSetting < 0)
        {
            int tTarget = 0;
            int tStar = 0;

            for (int i = 0; i < m_Item.Length; i++)
            {
                // Only unequipped items are candidates. The one with the largest gFatherItem value
                // wins, and a tie keeps the lower index; for example, values 0, 3, 5, 5 pick index
                // 2. If no unequipped value exceeds 0, index 0 is focused.
                if (DEF_Balancing_Emble_Father.IsSetting(i) < 0)
                {
                    DEF.DEBUG("DEF.gFatherItem[i] : " + DEF.gFatherItem[i]);
                    if (tStar < DEF.gFatherItem[i])
                    {
                        tStar = DEF.gFatherItem[i];
                        tTarget = i;
                    }
                }
            }

            SetFocus(tTarget);
        }
        else
        {
            SetFocus(tSetting);
        }

        
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void SetFocus(int nFocus)
    {
        m_Focus = nFocus;


        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].SetFocus(nFocus);
        }
        int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(nFocus);
        int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(nFocus);
        
        m_UIIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite(tIndex);
        m_UIIcon.MakePixelPerfect();
        // The scale is applied after MakePixelPerfect sets the sprite to its native size, so the
        // icon ends at 80 percent of that size.
        m_TempVec.Set(0.8f, 0.8f, 0.8f);
        m_UIIcon.transform.localScale = m_TempVec;

        m_UIStar.Show(tStar, true, 12);
        m_UIText.text = DEF_Balancing_Emble_Father.Text(tIndex, tStar);

        // IsSetting gives the slot the item is equipped in, or a negative value if it is not
        // equipped.
        int tSetting = DEF_Balancing_Emble_Father.IsSetting(m_Focus);

        m_UIButtonSetON.gameObject.SetActive(false);
        m_UIButtonSetOFF.gameObject.SetActive(false);

        m_UIButtonAssemble.spriteName = "button1_off";
        m_UIButtonDisassemble.spriteName = "button1_off";

        // An item equipped in this bag's slot shows only the off button. An unequipped item shows
        // the on button and lights assemble and disassemble. An item equipped in another slot also
        // shows only the off button, with both craft buttons dimmed.
        if (tSetting == m_SettingFocus)
        {
            m_UIButtonSetOFF.gameObject.SetActive(true);
        }
        else if (tSetting < 0)
        {
            m_UIButtonSetON.gameObject.SetActive(true);

            m_UIButtonAssemble.spriteName = "button1_on";
            m_UIButtonDisassemble.spriteName = "button1_on";

        }
        else
        {
            m_UIButtonSetOFF.gameObject.SetActive(true);
        }

    }

    public void GetNewItem(int nStar, int nItem)
    {
        m_POPFatherEmbleGet.Open(nStar, nItem);
    }

    public void OnClick_NewItem()
    {
        // A draw is refused when no father emblem is held or when 99 or more items are already
        // owned. Otherwise one emblem is spent before the new-item popup opens, and then both
        // saves run.
        if (DEF.gFatherEmblem < 1)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString("less father's emblem");
            return;
        }

        if (DEF_Balancing_Emble_Father.ItemHaveCount() >= 99)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return;
        }


        DEF.gFatherEmblem--;
        GetNewItem(DEF_Balancing_Emble_Father.GetNewItemStar, DEF_Balancing_Emble_Father.GetNewItem);

        DEF.SAVE();
		DEF.SAVE_DEVICE();
        
    }

    public void OnClick_Exchange()
    {
        m_POPFatherEmbleExchange.Open();
    }

    public void Refresh()
    {
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].Refresh();
        }

        // The scroll position is reset before the grid lays out the refreshed views.
        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();
        
    }

    public void OnClick_SetOn()
    {
        int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(m_Focus);
        // Three checks run in order. A negative item index returns silently, an item of the same
        // kind already equipped gives a duplicate alert, and an occupied slot gives an alert
        // asking to unequip first. Only then is the item written to the slot.
        if (tIndex < 0)
        {
            return;
        }


        if (DEF_Balancing_Emble_Father.IsSettingItem(tIndex) >= 0)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.FATHER_ALERT_ITEM_DUPLICATE));
            return;
        }

        int tSetting = DEF_Balancing_Emble_Father.ItemInfoSetting(m_SettingFocus);
        if (tSetting >= 0)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.FATHER_ALERT_NEED_OFF));

            return;
        }


        DEF_Balancing_Emble_Father.ItemSetting(m_SettingFocus, m_Focus);
        DEF.SAVE();
		DEF.SAVE_DEVICE();

        Close();
        m_POPFatherEmble.Refresh();
    }

    public void OnClick_SetOff()
    {
        // Unequipping costs 500 cash. The slot holding the focused item is cleared and the parent
        // screen is refocused on that slot before the cash is spent and both saves run.
        if (DEF.Cash < 500)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_cash");
            return;
        }

        int tSetting = DEF_Balancing_Emble_Father.IsSetting(m_Focus);
        DEF_Balancing_Emble_Father.ItemSetting(tSetting, -1);
        m_POPFatherEmble.SetFocus(tSetting);

        DEF.UseCash(-500L);
        DEF.SAVE();
		DEF.SAVE_DEVICE();

        Close();
        m_POPFatherEmble.Refresh();
    }

    public void OnClick_Disassemble()
    {

        // Disassemble opens only for an unequipped item; clicks on an equipped item are ignored.
        int tSetting = DEF_Balancing_Emble_Father.IsSetting(m_Focus);
        if (tSetting < 0)
        {
            m_POPDisAssemble.Open(m_Focus);
        }
    }
    
    public void OnClick_Assemble()
    {
        // Assemble follows the same rule: only an unequipped item opens the popup.
        int tSetting = DEF_Balancing_Emble_Father.IsSetting(m_Focus);
        if (tSetting < 0)
        {
            m_POPAssemble.Open(m_Focus);
        }
        

    }

    /// <summary>
    /// Exposes the slot index this bag serves.
    /// </summary>
    public int GetSettingFocus
    {
        get { return m_SettingFocus; }
    }

    public void Init(pop_father_emblem nPOPFatherEmble)
    {
        m_POPFatherEmble = nPOPFatherEmble;

        m_POPFatherEmbleGet = transform.Find("pop_father_item_get").GetComponent<pop_father_item_get>();
        m_POPFatherEmbleGet.Init(this);


        m_POPFatherEmbleExchange = transform.Find("pop_father_emblem_exchange").GetComponent<pop_father_emblem_exchange>();
        m_POPFatherEmbleExchange.Init(this);
        
        m_POPAssemble = transform.Find("pop_father_item_assemble").GetComponent<pop_father_item_assemble>();
        m_POPAssemble.Init(this);

        m_POPDisAssemble = transform.Find("pop_father_item_disassemble").GetComponent<pop_father_item_disassemble>();
        m_POPDisAssemble.Init(this);
        



        m_Motion = transform.Find("pop").GetComponent<motion_pop>();
        m_UIScroll = m_Motion.transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        // Uses the same template cloning as the parent screen, at 0.9 scale, then hides the
        // template.
        scroll_item_father_bag tTemp = m_UIGrid.transform.Find("scroll_item_father_bag").GetComponent<scroll_item_father_bag>();
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i] = Instantiate(tTemp, tTemp.transform.position, Quaternion.identity);
            m_Item[i].transform.parent = tTemp.transform.parent;

            m_Item[i].transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            m_Item[i].gameObject.SetActive(true);
            m_Item[i].Init(this, i);
        }
        tTemp.gameObject.SetActive(false);

        m_UIIconFocus = m_Motion.transform.Find("icon_focus").GetComponent<UISprite>();
        m_UIIcon = m_UIIconFocus.transform.Find("icon").GetComponent<UISprite>();
        m_UIStar = m_UIIconFocus.transform.Find("star").GetComponent<ug_arrow>();
        m_UIText = m_UIIconFocus.transform.Find("text").GetComponent<UILabel>();
        m_UIFatherEmblem = m_Motion.transform.Find("emblem").GetComponent<UILabel>();

        m_UIButtonSetON = m_UIIconFocus.transform.Find("button_on").GetComponent<UISprite>();
        m_UIButtonSetOFF = m_UIIconFocus.transform.Find("button_off").GetComponent<UISprite>();

        m_UIButtonAssemble = transform.Find("pop").Find("icon_focus").Find("button_disassemble").GetComponent<UISprite>();
        m_UIButtonDisassemble = transform.Find("pop").Find("icon_focus").Find("button_assemble").GetComponent<UISprite>();
        
    }

    /// <summary>
    /// Last emblem count shown. Starting at -1 forces the first FixedUpdate to write the label;
    /// after that it is rewritten only when DEF.gFatherEmblem changes.
    /// </summary>
    int tFatherEmblem = -1;
    private void FixedUpdate()
    {
        if (tFatherEmblem != DEF.gFatherEmblem)
        {
            tFatherEmblem = DEF.gFatherEmblem;
            m_UIFatherEmblem.text = tFatherEmblem.ToString();
        }

    }

    // UTIL
    Vector3 m_TempVec = new Vector3();
}
