/*
 * Popup showing a scrollable list of pet rows. Init must run first: it clones the grid's template
 * row 200 times and gives each clone its index. Open then shows the popup, resets scroll and grid
 * layout, and asks every row to refresh its own info.
 */
using UnityEngine;

public class pop_pet_list : MonoBehaviour
{
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    private scroll_item_pet_list[] m_UIItem;

    public void Open()
    {
        gameObject.SetActive(true);

        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();

        RefreshList();
    }

    public void RefreshList()
    {
        for (int i = 0; i < m_UIItem.Length; i++)
        {
            m_UIItem[i].RefreshInfo();
        }
    }

    public void Init()
    {
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        // Fixed pool of 200 rows built once; Open and RefreshList never add or remove rows, they
        // only refresh all of them.
        m_UIItem = new scroll_item_pet_list[200];

        scroll_item_pet_list tempItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_pet_list>();

        for (int i = 0; i < m_UIItem.Length; i++)
        {
            m_UIItem[i] = (scroll_item_pet_list)Instantiate(tempItem, tempItem.transform.position, Quaternion.identity);
            m_UIItem[i].transform.parent = tempItem.transform.parent;
            m_UIItem[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem[i].gameObject.SetActive(true);
            m_UIItem[i].Init(i);
        }

        // The template row is only a source for the clones and is hidden once they exist.
        tempItem.gameObject.SetActive(false);
    }

	void Update ()
    {

    }
}
