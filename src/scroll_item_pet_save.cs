using UnityEngine;

/// <summary>
/// One row of the pet storage: the m_Index-th stored pet (Index &gt;= 0 and State == 1) in
/// DEF.gPetList order. A tap opens the pet's skill popup, whose field button takes it back out.
/// </summary>
public class scroll_item_pet_save : MonoBehaviour
{
    /// <summary>
    /// Position among stored pets, not an index into gPetList.
    /// </summary>
    private int m_Index;

    private page_pet m_PagePet;

    private pet_icon m_UIIcon;
    private UILabel m_UISkillSort;

    private struct_save_pet m_Pet;

    public void Refresh()
    {
        m_Pet = null;

        int tCount = 0;
        for (int i = 0; i < DEF.gPetList.Length; i++)
        {
            if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 1)
            {
                if (tCount == m_Index)
                {
                    m_Pet = DEF.gPetList[i];
                    break;
                }
                tCount++;
            }
        }

        // Rows past the last stored pet are hidden.
        if (m_Pet == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        m_UIIcon.Refresh(m_Pet, pet_icon.SHOW.PET_HAVE_LIST);

        int tSkillSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
        m_UISkillSort.text = DEF.getSkillSortText(tSkillSort);
        m_UISkillSort.color = DEF.getSkillSortTextColor(tSkillSort);
    }

    public void OnClick()
    {
        if (m_Pet == null)
            return;

        m_PagePet.OpenSkillPOP(m_Pet, false);
    }

    public void Init(int nIndex)
    {
        m_Index = nIndex;

        m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();

        m_UIIcon = transform.Find("pet_show").GetComponent<pet_icon>();
        m_UISkillSort = transform.Find("sort").GetComponent<UILabel>();
    }
}
