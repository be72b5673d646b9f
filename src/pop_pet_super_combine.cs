/*
 * Popup for the awakening combine, which needs a second copy of the pet and a stone from slot 4 of
 * the pet's stone group. Open picks the result and requirement sprites from the pet's Sort, counts
 * matching pets in DEF.gPetList, and greys out whatever is missing. OnClick_Combine checks the
 * stored count and the stone stock again, then spends one stone and calls SuperAwaken on the pet.
 * It then resets one matching pet with Init(-1), saves, and notifies the owning pet skill popup.
 */
using UnityEngine;
using System.Text;
using Facebook;

//-------------------------------- Pet 석상 대성공 ----------------------------
public class pop_pet_super_combine : MonoBehaviour {
    /// <summary>
    /// Inventory slot of the needed stone: the group times five, plus 4.
    /// </summary>
    int             m_Stone;    //  몇번째 진화석인지
    /// <summary>
    /// Number of pets, counted at Open, that share this pet's Index, are changed and are not
    /// awakened. OnClick_Combine reuses it.
    /// </summary>
    int             m_PetCount; // 몇마리나 있는지
    struct_save_pet m_Pet;
    motion_pop      m_POPMotion;
    pop_pet_skill   m_UISkill;
    UISprite        m_UIIconChange;
    UISprite        m_UIIconNeed1, m_UIIconNeed2, m_UIIconNeedStone;
    StringBuilder   m_TempStr = new StringBuilder();
    Vector3         m_TempVec = new Vector3();
    public void Open(struct_save_pet nPet) {
        m_Pet = nPet;
        // Slot 4 of the group, so stone sort 1 gives slot 9.
        m_Stone = m_Pet.StoneSort * 5 + 4;
        this.gameObject.SetActive(true);
        m_POPMotion.Play();

        m_UIIconNeed1.color = DEF.getColor(255, 255, 255);
        // Copies the icon's current position so that only x is replaced below.
        m_TempVec = m_UIIconChange.transform.localPosition;
        m_TempStr.Remove(0, m_TempStr.Length);
        // Sort values 1 to 5 each choose hardcoded sprite names and an x offset for the result
        // icon.
        if (m_Pet.Sort * 10  == 10) {
            m_TempStr.Append("pet_17");
            m_TempVec.x = 46;
            m_UIIconNeed1.spriteName = "pet_16";
            m_UIIconNeed2.spriteName = "pet_16";
            m_UIIconNeedStone.spriteName = "pet_stone_3_5";
        } else if (m_Pet.Sort * 10 == 20) {
            m_TempStr.Append("pet_27");
            m_TempVec.x = 26;
            m_UIIconNeed1.spriteName = "pet_26";
            m_UIIconNeed2.spriteName = "pet_26";
            m_UIIconNeedStone.spriteName = "pet_stone_2_5";
        } else if (m_Pet.Sort * 10 == 30) {
            m_TempStr.Append("pet_37");
            m_TempVec.x = 40;
            m_UIIconNeed1.spriteName = "pet_36";
            m_UIIconNeed2.spriteName = "pet_36";
            m_UIIconNeedStone.spriteName = "pet_stone_1_5";
        } else if (m_Pet.Sort * 10 == 40) {
            m_TempStr.Append("pet_47");
            m_TempVec.x = -3;
            m_UIIconNeed1.spriteName = "pet_46";
            m_UIIconNeed2.spriteName = "pet_46";
            m_UIIconNeedStone.spriteName = "pet_stone_4_5";
        } else if (m_Pet.Sort * 10 == 50) {
            m_TempStr.Append("pet_57");
            m_TempVec.x = 36;
            m_UIIconNeed1.spriteName = "pet_56";
            m_UIIconNeed2.spriteName = "pet_56";
            m_UIIconNeedStone.spriteName = "pet_stone_5_5";
        }
        m_UIIconChange.spriteName = m_TempStr.ToString();
        m_UIIconChange.transform.localPosition = m_TempVec;
        m_PetCount = 0;
        // A pet matches when it has the same Index, IsChange is set and IsAwaken is clear. Fewer
        // than two matches greys out the second pet icon.
        for (int i = 0; i < DEF.gPetList.Length; i++) {
            if (DEF.gPetList[i].Index == m_Pet.Index && DEF.gPetList[i].IsChange && !DEF.gPetList[i].IsAwaken) {
                m_PetCount++;
            }
        }
        if (m_PetCount < 2) {
            m_UIIconNeed2.color = DEF.getColor(50, 50, 50);
        } else {
            m_UIIconNeed2.color = DEF.getColor(255, 255, 255);
        }
        if (DEF.gPetStoneList[m_Stone] == 0) {
            m_UIIconNeedStone.color = DEF.getColor(50, 50, 50);
        } else {
            m_UIIconNeedStone.color = DEF.getColor(255, 255, 255);
        }
    }
    public void OnClick_Close() {
        this.gameObject.SetActive(false);
    }
    public void OnClick_Combine() {
        // Uses the count taken at Open, not a fresh scan of the pet list.
        if (m_PetCount < 2) {
            DEF.DEBUG("LESS PET");
            return;
        }
        if (DEF.gPetStoneList[m_Stone] < 1) {
            DEF.DEBUG("LESS STONE");
            return;
        }
        DEF.gPetStoneList[m_Stone]--;
        m_Pet.SuperAwaken();
        // The loop stops at the first pet that still matches the filter after SuperAwaken has run,
        // so at most one pet is reset.
        for (int i = 0; i < DEF.gPetList.Length; i++) {
            if (DEF.gPetList[i].Index == m_Pet.Index && DEF.gPetList[i].IsChange && !DEF.gPetList[i].IsAwaken) {
                DEF.gPetList[i].Init(-1);
                break;
            }
        }
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        OnClick_Close();
        m_UISkill.SuperChange();
    }

    //--------------------- [ INIT ] ---------------------------
    public void Init(pop_pet_skill nPOPSkill) {
        m_UISkill = nPOPSkill;
        m_POPMotion = transform.Find("pop").GetComponent<motion_pop>();
        m_UIIconChange = m_POPMotion.transform.Find("icon_change").GetComponent<UISprite>();
        m_UIIconNeed1 = m_POPMotion.transform.Find("icon_pet_1").GetComponent<UISprite>();
        m_UIIconNeed2 = m_POPMotion.transform.Find("icon_pet_2").GetComponent<UISprite>();
        m_UIIconNeedStone = m_POPMotion.transform.Find("icon_stone").GetComponent<UISprite>();
    }
}
