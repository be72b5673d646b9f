/*
 * Popup where the player chooses how many basic and super stones to feed a pet as experience. Open
 * reads the stock of slots 0 and 1 of the pet's stone group as upper limits and sets both chosen
 * counts to zero. Each button press raises one count up to its limit, and Refresh redraws the
 * labels. OnClick_OK subtracts the chosen stones from DEF.gPetStoneList, adds the experience to
 * the pet, and asks the owning pet skill popup to refresh.
 */
using UnityEngine;
using System.Text;
using Facebook;

//-------------------------------- Pet 석상 경험치 증가  ----------------------------
public class pop_pet_super_exp : MonoBehaviour {
    struct_save_pet m_Pet;
    pop_pet_skill   m_UISkill;
    UISprite        m_UIIcon, m_UIIconSuper;
    UILabel         m_UICount, m_UICountSuper;
    UILabel         m_UIUpCount;
    UISprite        m_UIPetIcon,m_UIPetIconNext;
    UILabel         m_UIPetLevel;
    /// <summary>
    /// Inventory slots of the basic and super stones, fixed at Open.
    /// </summary>
    int             m_Index,m_IndexSuper;
    int             m_CountNormal, m_CountSuper;
    /// <summary>
    /// Stock held at Open, which caps the matching chosen count.
    /// </summary>
    int             m_MaxNormal,m_MaxSuper;
    StringBuilder   m_TempStr = new StringBuilder();
    public void Open(struct_save_pet nPet) {
        m_Pet = nPet;
        this.gameObject.SetActive(true);
        this.transform.Find("pop").GetComponent<motion_pop>().Play();
        //-------------- 펫 이미지 -------------
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        // The current and next form sprites are "pet_" plus Index and "pet_" plus Index + 1.
        m_TempStr.Append(m_Pet.Index.ToString());
        m_UIPetIcon.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        m_TempStr.Append((m_Pet.Index + 1).ToString());
        m_UIPetIconNext.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append(nPet.SuperLevel(nPet.Exp).ToString());
        m_UIPetLevel.text = m_TempStr.ToString();
        //-------------- 수치 -----------------
        m_CountNormal = 0;
        m_CountSuper = 0;
        int nSort = m_Pet.StoneSort;
        m_Index = nSort * 5;
        m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, 0);
       
        // The basic stone is slot 0 of the group, so stone sort 2 gives slot 10 and the super
        // stone below gives slot 11.
        m_MaxNormal = DEF.gPetStoneList[m_Index];
        nSort = m_Pet.StoneSort;
        m_IndexSuper = nSort * 5 + 1;
        m_UIIconSuper.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, 1);
        m_MaxSuper = DEF.gPetStoneList[m_IndexSuper];
        Refresh();
    }
    public void Refresh() {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_CountNormal.ToString());
        m_TempStr.Append(" / ");
        // The stock number is coloured gold when some are held and red when there are none.
        if (m_MaxNormal > 0) {
            m_TempStr.Append("[ffdd00]");
        } else {
            m_TempStr.Append("[ff0000]");
        }
        m_TempStr.Append(m_MaxNormal.ToString());
        m_UICount.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_CountSuper.ToString());
        m_TempStr.Append(" / ");
        if (m_MaxSuper > 0) {
            m_TempStr.Append("[ffdd00]");
        } else {
            m_TempStr.Append("[ff0000]");
        }
        m_TempStr.Append(m_MaxSuper.ToString());
        m_UICountSuper.text = m_TempStr.ToString();

        // A super stone is worth three basic ones: 2 basic and 1 super give 2 + 1 * 3 = 5, shown
        // as "+5". A total of zero shows as "0" with no sign.
        int tNext = m_CountNormal + m_CountSuper * 3;
        m_TempStr.Remove(0, m_TempStr.Length);
        if (tNext > 0) {
            m_TempStr.Append("+");
        }
        m_TempStr.Append(tNext.ToString());
        m_UIUpCount.text = m_TempStr.ToString();
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }
    public void OnClick_OK() {
        this.Close();
        DEF.gPetStoneList[m_Index] -= m_CountNormal;
        DEF.gPetStoneList[m_IndexSuper] -= m_CountSuper;
        // Uses the same weighting as Refresh, so each super stone adds 3 experience.
        m_Pet.ExpUP(m_CountNormal + m_CountSuper * 3);
        m_UISkill.RefreshSuper();
    }
    public void OnClick_Normal() {
        // Stops at the stock limit, so the count never goes past the number held when the popup
        // opened.
        if (m_MaxNormal > m_CountNormal) {
            m_CountNormal++;
            Refresh();
        }
    }
    public void OnClick_Super() {
        if (m_MaxSuper > m_CountSuper) {
            m_CountSuper++;
            Refresh();
        }
    }
    //----------------------- [ INIT ] ----------------------
    public void Init(pop_pet_skill nPOPSkill) {
        m_UISkill = nPOPSkill;
        m_UIPetIcon = transform.Find("pop").Find("pet").GetComponent<UISprite>();
        m_UIPetIconNext = transform.Find("pop").Find("pet_next").GetComponent<UISprite>();
        m_UIPetLevel = transform.Find("pop").Find("level").GetComponent<UILabel>();
        m_UIIcon = transform.Find("pop").Find("icon").GetComponent<UISprite>();
        m_UIIconSuper = transform.Find("pop").Find("icon_super").GetComponent<UISprite>();
        m_UICount = m_UIIcon.transform.Find("count").GetComponent<UILabel>();
        m_UICountSuper = m_UIIconSuper.transform.Find("count").GetComponent<UILabel>();
        m_UIUpCount = transform.Find("pop").Find("back_down").Find("count").GetComponent<UILabel>();
    }
}
