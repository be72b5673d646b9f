/*
 * Popup that turns a pet into its changed form by spending one stone from slot 2 of the pet's
 * stone group. Open shows how many of that stone are held and dims the button when there are none.
 * OnClick_Start spends the stone, calls SuperChange on the pet, saves, and tells the owning pet
 * skill popup to update. Init must run first with that owning popup.
 */
using UnityEngine;
using System.Text;
using Facebook;

//-------------------------------- Pet 석상 대성공 변환 ----------------------------
public class pop_pet_super_change : MonoBehaviour {
    pop_pet_skill   m_UISkill;
    motion_pop      m_UIPOP;
    UISprite        m_UIIcon,m_UIIconPet;
    UILabel         m_UICount;
    UISprite        m_UIButton;
    struct_save_pet m_Pet;
    int             m_Index;
    StringBuilder   m_TempStr = new StringBuilder();
    public void Open(struct_save_pet nPet) {
        this.gameObject.SetActive(true);
        this.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Pet = nPet;
        
        int nSort = m_Pet.StoneSort;
        // Slot 2 of the group, so stone sort 3 gives inventory slot 17.
        m_Index = nSort * 5 + 2;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        // The preview sprite is named after the next pet index; for example Index 15 gives
        // "pet_16".
        m_TempStr.Append((m_Pet.Index + 1).ToString());
        m_UIIconPet.spriteName = m_TempStr.ToString();
        //-------------- 진화석 -----------------
        m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, 2);
        
        m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
        // Dimming only changes the look; OnClick_Start checks the count again.
        if (DEF.gPetStoneList[m_Index] == 0) {
            m_UIButton.alpha = 0.2f;
            m_UIIcon.color = UG.COLOR(50, 50, 50);
        } else {
            m_UIButton.alpha = 1f;
            m_UIIcon.color = UG.COLOR(255, 255, 255);
        }
        m_UIPOP.Play();
    }
    public void OnClick_Close() {
        this.gameObject.SetActive(false);
    }
    public void OnClick_Start() {
        // Nothing happens when the stock is zero, so pressing the dimmed button has no effect.
        if (DEF.gPetStoneList[m_Index] > 0) {
            DEF.gPetStoneList[m_Index]--;
            m_Pet.SuperChange();
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_UISkill.SuperChange();
            OnClick_Close();
            
        }
    }
    //----------------------------- [ INIT ] -------------------
   public void Init(pop_pet_skill nPOPSkill) {
        m_UISkill = nPOPSkill;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIIcon = m_UIPOP.transform.Find("icon").GetComponent<UISprite>();
        m_UICount = m_UIPOP.transform.Find("count").GetComponent<UILabel>();
        m_UIButton = m_UIPOP.transform.Find("button").GetComponent<UISprite>();

        m_UIIconPet = m_UIPOP.transform.Find("icon_change").GetComponent<UISprite>();
        
        
        
    }
}
