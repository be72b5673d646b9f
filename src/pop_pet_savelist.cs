/*
 * Popup listing saved pets. Awake builds 50 rows once by cloning the grid's template and giving
 * each clone its index. Open shows the popup and refreshes it. Refresh updates every row, then
 * resets scroll and grid layout.
 */
using UnityEngine;

public class pop_pet_savelist : MonoBehaviour
{
    UIScrollView m_UIScroll;
    UIGrid       m_UIGrid;

    scroll_item_pet_save[]  m_UIPet;

	void Awake ()
    {
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid   = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        // Pool size is fixed at 50; Refresh touches exactly these rows.
        m_UIPet    = new scroll_item_pet_save[50];

        scroll_item_pet_save tempButton = m_UIGrid.transform.Find("item").GetComponent<scroll_item_pet_save>();

        for (int i = 0; i < m_UIPet.Length; i++)
        {
            m_UIPet[i] = (scroll_item_pet_save)Instantiate(tempButton, tempButton.transform.position, Quaternion.identity);
            m_UIPet[i].transform.parent     = tempButton.transform.parent;
            m_UIPet[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIPet[i].gameObject.SetActive(true);
            m_UIPet[i].Init(i);
        }

        tempButton.gameObject.SetActive(false);
	}

    public void Open()
    {
        gameObject.SetActive(true);
        Refresh();
    }

    public void Refresh()
    {
        for (int i = 0; i < m_UIPet.Length; i++)
        {
            m_UIPet[i].Refresh();
        }

        // The reset comes after the rows refresh, so position and layout reflect their updated
        // state.
        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

	void Update ()
    {
	}
}
