using UnityEngine;

/// <summary>
/// One row of the list of every owned pet: slot m_Index of DEF.gPetList, hidden when the slot is
/// empty (negative Index).
/// </summary>
public class scroll_item_pet_list : MonoBehaviour
{
    private int m_Index;

    private pet_icon m_UIIcon;
    private UILabel m_UISkillSort;

    public void RefreshInfo()
    {
        struct_save_pet tPet = DEF.gPetList[m_Index];

        if (tPet.Index < 0)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        m_UIIcon.Refresh(tPet, pet_icon.SHOW.PET_HAVE_LIST);

        int tSkillSort = Datamanager.getPetInfo(tPet.Index).SKILL_SORT;
        m_UISkillSort.text = DEF.getSkillSortText(tSkillSort);
        m_UISkillSort.color = DEF.getSkillSortTextColor(tSkillSort);
    }

    public void Init(int nIndex)
    {
        m_Index = nIndex;

        m_UIIcon = transform.Find("pet_show").GetComponent<pet_icon>();
        m_UISkillSort = transform.Find("sort").GetComponent<UILabel>();
    }
}
