/*
 * Popup that announces a pet's super level-up, showing the new level and the current and next pet
 * sprites. OnClick_OK closes it, calls LevelUPFinish on the pet, then refreshes the owning pet
 * skill popup and starts its effect. Init must run first with that owning popup.
 */
using UnityEngine;
using Facebook;
using System.Text;

//-------------------------------- Pet 석상 레벨업  ----------------------------
public class pop_pet_super_levelup : MonoBehaviour {
    struct_save_pet m_Pet;
    pop_pet_skill   m_UISkill;
    
    UILabel         m_Text;
    UISprite        m_UIPetIcon,m_UIPetIconNext;
    UILabel         m_UIPetLevel;
    int             m_Index;
    StringBuilder   m_TempStr = new StringBuilder();
    public void Open(struct_save_pet nPet) {
        m_Pet = nPet;
        this.gameObject.SetActive(true);
        this.transform.Find("pop").GetComponent<motion_pop>().Play();
        // The "[%]" token in the message is replaced by the level that SuperLevel works out from
        // the pet's experience.
        m_Text.text = GLOBAL.POP_TEXT_PET_SUPERLEVELUP.Replace("[%]",nPet.SuperLevel(nPet.Exp).ToString());

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        m_TempStr.Append(m_Pet.Index.ToString());
        m_UIPetIcon.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        m_TempStr.Append((m_Pet.Index+1).ToString());
        m_UIPetIconNext.spriteName = m_TempStr.ToString();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append(nPet.SuperLevel(nPet.Exp).ToString());
        m_UIPetLevel.text = m_TempStr.ToString();
        
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }
    public void OnClick_OK() {
        this.Close();
        // The pet is updated before the skill popup redraws and plays its effect.
        m_Pet.LevelUPFinish();
        m_UISkill.Refresh();
        m_UISkill.StartEffect();
    }


    //----------------------- [ INIT ] ----------------------
    public void Init(pop_pet_skill nPOPSkill) {
        m_UISkill = nPOPSkill;
        m_Text = transform.Find("pop").Find("text").GetComponent<UILabel>();
        m_UIPetIcon = transform.Find("pop").Find("pet").GetComponent<UISprite>();
        // The level label is the child named "count".
        m_UIPetLevel = transform.Find("pop").Find("count").GetComponent<UILabel>();
        m_UIPetIconNext = transform.Find("pop").Find("pet_next").GetComponent<UISprite>();
    }
}
