/*
 * Popup that moves one pet for 1000 cash. Open stores the pet and plays the show motion. A move
 * with enough cash charges the cash, calls the pet's MoveToSave, recomputes its DPS, saves, closes
 * itself and the skill popup, and refreshes the field and pet pages. Otherwise it shows a low-cash
 * alert.
 */
using UnityEngine;

public class pop_pet_move : MonoBehaviour
{
    pop             m_POP;
    page_field      m_PageField;
    page_pet        m_PagePet;

    motion_pop      m_UIPOP;

    struct_save_pet m_Pet;

    public pop_pet_skill    m_POPSkill;

	void Awake ()
    {
        m_POP       = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIPOP     = transform.Find("pop").GetComponent<motion_pop>();

        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PagePet   = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
	}

    public void Open(struct_save_pet nPet)
    {
        // Open must be called before OnClick_Move, which acts on this stored pet.
        m_Pet = nPet;

        gameObject.SetActive(true);
        m_UIPOP.Play();
    }

    public void OnClick_Move()
    {
        if (DEF.Cash >= 1000)
        {
            DEF.UseCash(-1000);
            m_Pet.MoveToSave();

            // DPS is recomputed after the move and before SAVE, so the saved state already
            // includes it.
            DEF_Balancing_Pet.setPet_DPS(m_Pet);

            DEF.SAVE();

            gameObject.SetActive(false);

            m_POP.Open("alert_move_pet");
            m_POPSkill.OnClick_Close();

            m_PageField.PetRefresh(false);
            m_PagePet.ItemRefresh();
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

	void Update ()
    {
	}
}
