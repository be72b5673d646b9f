/*
 * Drives the father emblem slot screen. Init builds 20 slot views from a hidden template and wires
 * up the bag popup. Open picks the empty view or the item view from DEF.gFatherLevel. SetFocus
 * records the chosen slot, passes it to every slot view and then calls Refresh. Refresh redraws
 * all slot views, the slot-open ruby price and the info text for the item equipped in the focused
 * slot. Equipping, unequipping and buying a slot write the shared DEF state, save it both ways and
 * redraw; Init has to run before Open, since Open closes the bag popup that Init looks up.
 */
using UnityEngine;

public class pop_father_emblem : MonoBehaviour
{
    /// <summary>
    /// Index of the selected slot. Refresh uses it to index DEF.gFatherItemSetting, and OpenBag
    /// passes it to the bag as the slot to fill.
    /// </summary>
    [SerializeField]
    int m_Focus;
    /// <summary>
    /// Slot price in rubies. Each Refresh reloads it from DEF_Balancing_Emble_Father.OpenSlotRuby,
    /// and OnClick_OpenSlot compares against it.
    /// </summary>
    [SerializeField]
    int m_OpenRuby;
    [SerializeField]
    UISprite m_UIEmpty;
    [SerializeField]
    UISprite m_UIItem;
    [SerializeField]
    UISprite m_UIItemInfo;
    [SerializeField]
    UISprite m_UIItemInfoEmpty;
    [SerializeField]
    UIScrollView m_UIScrollView;
    [SerializeField]
    UIGrid m_UIGrid;
    [SerializeField]
    UILabel m_UIItemInfoText;
    [SerializeField]
    motion_pop m_POPSlotOpen;
    [SerializeField]
    UILabel m_UISlotOpenRuby;

    /// <summary>
    /// Twenty slot views; Init overwrites each entry with a clone of the template.
    /// </summary>
    [SerializeField]
    scroll_item_father[] m_Item = new scroll_item_father[20];


    pop_father_emblem_bag m_POPEmbleBag;

    public void Open()
    {
        gameObject.SetActive(true);

        // A zero father level shows only the empty view and skips SetFocus, so the slot views and
        // info text are not refreshed on this path.
        if (DEF.gFatherLevel == 0)
        {
            m_UIEmpty.gameObject.SetActive(true);
            m_UIItem.gameObject.SetActive(false);
        }
        else
        {
            m_UIEmpty.gameObject.SetActive(false);
            m_UIItem.gameObject.SetActive(true);

            SetFocus(0);
        }

        m_POPEmbleBag.Close();
    }

    public void Refresh()
    {
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].Refresh();
        }

        m_OpenRuby = DEF_Balancing_Emble_Father.OpenSlotRuby;
        m_UISlotOpenRuby.text = DEF_String.GetMoneyText(m_OpenRuby.ToString());

        m_UIItemInfo.gameObject.SetActive(false);
        m_UIItemInfoEmpty.gameObject.SetActive(false);

        // gFatherItemSetting holds the item equipped in each slot and is negative when the slot is
        // empty. A non-negative value is decoded into an item index and a star for the
        // description.
        int tItem = DEF.gFatherItemSetting[m_Focus];
        if (tItem >= 0)
        {
            m_UIItemInfo.gameObject.SetActive(true);
            int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(tItem);
            int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(tItem);
            m_UIItemInfoText.gameObject.SetActive(true);
            m_UIItemInfoText.text = DEF_Balancing_Emble_Father.Text(tIndex, tStar);
        }
        else
        {
            m_UIItemInfoEmpty.gameObject.SetActive(true);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
    public void SetFocus(int nItem)
    {
        m_Focus = nItem;

        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].SetFocus(m_Focus);
        }

        Refresh();
    }

    public void OpenBag()
    {
        m_POPEmbleBag.Open(m_Focus);
    }

    public void OpenPOPOpenSlot()
    {
        m_POPSlotOpen.gameObject.SetActive(true);
        m_POPSlotOpen.Play();
    }

    public void OnClick_Off()
    {
        // Writing -1 clears the focused slot; both saves run before the redraw.
        DEF_Balancing_Emble_Father.ItemSetting(m_Focus, -1);
        DEF.SAVE();
		DEF.SAVE_DEVICE();

        Refresh();
    }

    public void OnClick_OpenSlot()
    {
        // The price comes from the last Refresh. When rubies fall short, the shared alert popup is
        // shown and nothing changes.
        if (DEF.Ruby >= m_OpenRuby)
        {
            m_POPSlotOpen.gameObject.SetActive(false);

            DEF.gFatherItemSlotCount++;
            // UseRuby is given the cost as a negative amount.
            DEF.UseRuby(-m_OpenRuby);
            DEF.SAVE();
			DEF.SAVE_DEVICE();

            Refresh();
        }
        else
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_ruby");
        }
    }

    public void Init()
    {
        m_UIEmpty = transform.Find("empty").GetComponent<UISprite>();
        m_UIItem = transform.Find("pop_item").GetComponent<UISprite>();
        m_UIItemInfo = transform.Find("pop_item").Find("text").GetComponent<UISprite>();
        m_UIItemInfoEmpty = transform.Find("pop_item").Find("text_empty").GetComponent<UISprite>();
        m_UIItemInfoText = m_UIItem.transform.Find("text").Find("title").GetComponent<UILabel>();

        m_POPSlotOpen = m_UIItem.transform.Find("pop_slot_open").GetComponent<motion_pop>();
        m_UISlotOpenRuby = m_POPSlotOpen.transform.Find("pop").Find("ok").Find("ruby").GetComponent<UILabel>();

        m_POPEmbleBag = transform.Find("pop_father_emblem_bag").GetComponent<pop_father_emblem_bag>();
        m_POPEmbleBag.Init(this);

        m_UIScrollView = m_UIItem.transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScrollView.transform.Find("Grid").GetComponent<UIGrid>();


        scroll_item_father tTemp = m_UIGrid.transform.Find("scroll_item_father").GetComponent<scroll_item_father>();
        
        for (int i = 0; i < m_Item.Length; i++)
        {
            // Clones share the template's parent and position and are reset to unit scale. The
            // template is hidden afterwards, so only the twenty clones are shown.
            m_Item[i] = Instantiate(tTemp, tTemp.transform.position, Quaternion.identity);
            m_Item[i].transform.parent = tTemp.transform.parent;

            m_Item[i].transform.localScale = new Vector3(1, 1, 1);
            m_Item[i].gameObject.SetActive(true);
            m_Item[i].Init(this, i);
            
        }

        tTemp.gameObject.SetActive(false);
    }
    
}
