/*
 * Popup that starts a pet's super growth by spending one stone from slot 3 of its stone group for
 * one point of experience. Open shows the current and next pet sprites and the stone count, and
 * greys out the stone icon when none are held. OnClick_Start spends the stone, calls ExpUP(1),
 * saves, refreshes the owning pet skill popup and plays its effect. When the stock is zero it
 * shows an alert through the shared popup instead.
 */
using UnityEngine;
using System.Text;
using Facebook;

//-------------------------------- Pet 석상 시작  ----------------------------
public class pop_pet_super_start : MonoBehaviour {
    pop_pet_skill   m_UISkill;
    motion_pop      m_UIPOP;
    UISprite        m_UIPetIcon, m_UIPetIconNext;
    UISprite        m_UIIcon;
    UILabel         m_UICount;
    UISprite        m_UIButton;
    struct_save_pet m_Pet;
    pop             m_POP;
    int             m_Index;
    StringBuilder   m_TempStr = new StringBuilder();
    public void Open(struct_save_pet nPet) {
        this.gameObject.SetActive(true);
        this.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Pet = nPet;
        m_TempStr.Remove(0,m_TempStr.Length );
        m_TempStr.Append("pet_");
        m_TempStr.Append(m_Pet.Index.ToString());
        m_UIPetIcon.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        m_TempStr.Append((m_Pet.Index+1).ToString());
        m_UIPetIconNext.spriteName = m_TempStr.ToString();
        int nSort = m_Pet.StoneSort;
        // Slot 3 of the group, so stone sort 2 gives slot 13.
        m_Index = nSort * 5 + 3;
        m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, 3);

        m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
        // Zero stock lowers the icon's alpha and greys it, but the button stays active so a press
        // can show the alert.
        if (DEF.gPetStoneList[m_Index] == 0) {
            m_UIIcon.alpha = 0.2f;
            m_UIIcon.color = UG.COLOR(50,50,50);
        } else {
            m_UIIcon.alpha = 1f;
            m_UIIcon.color = UG.COLOR(255,255,255);
        }
        m_UIPOP.Play();

    }
    public void OnClick_Close() {
        this.gameObject.SetActive(false);
    }
    public void OnClick_Start() {
        // The stock is checked again here rather than relying on the dimmed icon.
        if (DEF.gPetStoneList[m_Index] > 0) {
            DEF.gPetStoneList[m_Index]--;
            m_Pet.ExpUP(1);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_UISkill.Refresh();
            m_UISkill.StartEffect();
            OnClick_Close();
        } else {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_SUPER_START_STONE));
        }
    }
    //------------------------- [ INIT ] --------------------
    public void Init(pop_pet_skill nPOPSkill) {
        // The shared alert popup is found by path under the UI root camera, so Init needs that
        // hierarchy to be in the scene.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UISkill = nPOPSkill;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIPetIcon = m_UIPOP.transform.Find("pet").GetComponent<UISprite>();
        m_UIIcon = m_UIPOP.transform.Find("icon").GetComponent<UISprite>();
        m_UICount = m_UIPOP.transform.Find("count").GetComponent<UILabel>();
        m_UIButton = m_UIPOP.transform.Find("button").GetComponent<UISprite>();
        m_UIPetIconNext = m_UIPOP.transform.Find("pet_next").GetComponent<UISprite>();
    }
}
