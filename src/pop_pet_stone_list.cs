/*
 * Shows the pet stone inventory. Init clones a template icon once for each slot of
 * DEF.gPetStoneList, and each icon passes its slot number back to OnClickFocus. Open redraws every
 * icon, resets the grid and scroll, then focuses slot 0. Focusing splits the slot into a group and
 * a stone index and fills in the detail icon and text.
 */
using UnityEngine;
using System.Text;
using Facebook;

//-------------------------------- Pet 진화석 인벤 ----------------------------
public class pop_pet_stone_list : MonoBehaviour {
    UIScrollView    m_UIScroll;
    UIGrid          m_UIGrid;
    icon_pet_stone_list[]       m_UIIcon;
    UISprite        m_FocusIcon;
    UILabel         m_FocusText;
    
    /// <summary>
    /// Reused for every focus text and emptied with Remove, so no new builder is allocated.
    /// </summary>
    StringBuilder   m_TempStr = new StringBuilder();
    public void Open() {
        this.gameObject.SetActive(true);
        for(int i=0; i<m_UIIcon.Length; i++) {
            m_UIIcon[i].Refresh();
        }
        m_UIGrid.Reposition();
        m_UIScroll.ResetPosition();
        OnClickFocus(0);
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }

    public void OnClickFocus(int nIndex) {
        // There are five stones per group, so slot 7 gives group 1 and stone 2, and the colour,
        // name and text lookups use the key (1 + 1) * 10 = 20.
        int nSort = nIndex / 5;
        int nIndexM = nIndex % 5;
        m_FocusIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, nIndexM);

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.getSkillSortTextColorString((nSort + 1) * 10));
        m_TempStr.Append(GLOBAL.get_PET_STONE_NAME((nSort + 1) * 10, nIndexM));
        // NGUI's [-] ends the colour tag opened above, so only the name is coloured.
        m_TempStr.Append("\n[-]");
        m_TempStr.Append(GLOBAL.get_PET_STONE_TEXT((nSort + 1) * 10, nIndexM));
        m_FocusText.text = m_TempStr.ToString();

    }
    //---------------------------------- [ INIT ] ---------------------------------------------
    public void Init() {
        //----------------------------------- 포커스 ----------
        m_FocusIcon = transform.Find("focus_info").Find("icon").GetComponent<UISprite>();
        m_FocusText = transform.Find("focus_info").Find("text").GetComponent<UILabel>();
        
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        #region 아이템 생성
        // One icon per inventory slot, so the list grows with the length of gPetStoneList.
        m_UIIcon = new icon_pet_stone_list[DEF.gPetStoneList.Length];
        icon_pet_stone_list m_Temp = m_UIGrid.transform.Find("icon_stone_list").GetComponent<icon_pet_stone_list>();

        for (int i = 0; i < m_UIIcon.Length; i++) {
            m_UIIcon[i] = (icon_pet_stone_list)Instantiate(m_Temp,
                    m_Temp.transform.position, Quaternion.identity);
            m_UIIcon[i].transform.parent = m_Temp.transform.parent;
            m_UIIcon[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIIcon[i].gameObject.SetActive(true);
            m_UIIcon[i].Init(i,this);
        }
        // The template stays in the grid but hidden, so only the clones show.
        m_Temp.gameObject.SetActive(false);
        #endregion


    }
}
