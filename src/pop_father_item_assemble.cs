/*
 * Merges six bag items of one star into a single item one star higher. m_NeedList holds six bag
 * indices, with -1 marking a free entry. Open clears it and adds the item the bag had focused, and
 * AddNeedItem and DeleteNeedItem edit it. Refresh pushes the list to the six chosen views and the
 * 100 owned-item views, then recomputes the cost and the button state. OnClick_Assemble removes
 * the six items, asks the bag to grant the new one, charges cash and saves; Init must run first to
 * build the views and find the alert popup.
 */
using UnityEngine;

public class pop_father_item_assemble : MonoBehaviour
{
    pop m_POPAlert;
    [SerializeField]
    pop_father_emblem_bag m_POPBag;

    [SerializeField]
    UIScrollView m_UIScroll;
    [SerializeField]
    UIGrid m_UIGrid;

    [SerializeField]
    UILabel m_UICash;
    [SerializeField]
    UILabel m_UIButtonCash;
    [SerializeField]
    UISprite m_UIButtonMake;

    [SerializeField]
    int m_NeedCount;
    [SerializeField]
    int m_NeedCash;

    /// <summary>
    /// Star of the selected items, -1 until one is chosen; it is passed to every owned-item view
    /// along with the list.
    /// </summary>
    [SerializeField]
    int m_SelectStar = -1;
    [SerializeField]
    int[] m_NeedList = new int[6];

    [SerializeField]
    scroll_item_father_assemble[] m_Item;
    [SerializeField]
    scroll_item_father_assemble_have[] m_ItemHave;

	public void Open(int nList)
    {
        gameObject.SetActive(true);
        m_UICash.text = DEF_String.GetMoneyText(DEF.Cash.ToString());

        m_SelectStar = -1;

        for (int i = 0; i < m_NeedList.Length; i++)
        {
            m_NeedList[i] = -1;
        }

        AddNeedItem(nList);

        m_UIScroll.ResetPosition();
        
    }

    public void Close()
    {
        gameObject.SetActive(false);
        
    }
    public void OnClick_Close()
    {
        Close();
    }

    public void Refresh()
    {
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].Refresh(m_NeedList[i]);
        }

        for (int i = 0; i < m_ItemHave.Length; i++)
        {
            m_ItemHave[i].Refresh(i, m_SelectStar, m_NeedList);
        }

        // The cost grows by 2000 cash per star: star 0 costs 1000, and star 3 costs 1000 + 6000 =
        // 7000.
        m_NeedCash = 1000 + m_SelectStar * 2000;
        m_UIButtonCash.text = DEF_String.GetMoneyText(m_NeedCash.ToString());

        m_UIGrid.Reposition();

        // The make button lights only when all six entries are filled.
        m_NeedCount = 0;
        for (int i = 0; i < m_NeedList.Length; i++)
        {
            if (m_NeedList[i] >= 0)
            {
                m_NeedCount++;
            }
        }


        if (m_NeedCount == 6)
        {
            m_UIButtonMake.spriteName = "button1_on";
        }
        else
        {
            m_UIButtonMake.spriteName = "button1_off";
        }
    }

    public void AddNeedItem(int nListIndex)
    {
        // The item goes into the first free entry and sets the star. If all six entries are full,
        // nothing is added and only Refresh runs.
        for (int i = 0; i < m_NeedList.Length; i++)
        {
            if (m_NeedList[i] < 0)
            {
                m_NeedList[i] = nListIndex;
                m_SelectStar= DEF_Balancing_Emble_Father.ItemInfoStar(nListIndex);
                break;
            }
        }

        Refresh();
    }

    public void DeleteNeedItem()
    {
        // Scans from the last entry down to index 1 and clears the first filled entry it finds, so
        // items come off in reverse order of adding.
        for (int i = m_NeedList.Length - 1; i > 0; i--)
        {
            if (m_NeedList[i] >= 0)
            {
                m_NeedList[i] = -1;

                if (i == 0)
                {
                    m_SelectStar = -1;
                }

                break;
            }
        }

        Refresh();
    }

    public void OnClick_Assemble()
    {
        // With fewer than six items the click does nothing; with too little cash the alert opens.
        if (m_NeedCount >= 6)
        {
            if (DEF.Cash >= m_NeedCash)
            {
                // All six items are deleted before the new item of m_SelectStar + 1 stars is
                // granted through the bag's item popup. The cash is spent afterwards, and then
                // both saves run.
                for (int i = 0; i < m_NeedList.Length; i++)
                {
                    DEF_Balancing_Emble_Father.DeleteItem(m_NeedList[i]);
                }

                m_POPBag.GetNewItem((m_SelectStar + 1), DEF_Balancing_Emble_Father.GetNewItem);
                DEF.UseCash(-m_NeedCash);

                DEF.SAVE();
				DEF.SAVE_DEVICE();

                OnClick_Close();
            }
            else
            {
                m_POPAlert.Open("alert_less_cash");
            }
        }
    }

    public void Init(pop_father_emblem_bag nPOPBag)
    {
        m_POPBag = nPOPBag;
        // The alert popup is looked up once here and reused.
        m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        // The need-list and owned-item views are built here, replacing any serialized arrays; both
        // templates are hidden after cloning.
        m_Item = new scroll_item_father_assemble[6];

        scroll_item_father_assemble tTemp = transform.Find("Grid_need_list").Find("scroll_item_father_assemble").GetComponent<scroll_item_father_assemble>();
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i] = Instantiate(tTemp, tTemp.transform.position, Quaternion.identity);
            m_Item[i].transform.parent = tTemp.transform.parent;

            m_Item[i].transform.localScale = new Vector3(1, 1, 1);
            m_Item[i].gameObject.SetActive(true);
            m_Item[i].Init(this);
        }
        tTemp.gameObject.SetActive(false);

        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        m_ItemHave = new scroll_item_father_assemble_have[100];

        scroll_item_father_assemble_have t = m_UIGrid.transform.Find("scroll_item_father_assemble_have").GetComponent<scroll_item_father_assemble_have>();
        for (int i = 0; i < m_ItemHave.Length; i++)
        {
            m_ItemHave[i] = Instantiate(t, t.transform.position, Quaternion.identity);
            m_ItemHave[i].transform.parent = t.transform.parent;

            m_ItemHave[i].transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            m_ItemHave[i].gameObject.SetActive(true);
            m_ItemHave[i].Init(this);
        }

        t.gameObject.SetActive(false);

        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UIButtonCash = transform.Find("button").Find("cash").GetComponent<UILabel>();

        m_UIButtonMake = transform.Find("button").GetComponent<UISprite>();

    }
}
