/*
 * Popup that sells a pet for soul. Init must run before use to find the label, pages, skill popup
 * and button. Open stores the soul amount, shows it in short form and starts a small scale-in
 * animation that Update drives frame by frame. Selling is refused with an alert while
 * DEF.gResetCount is zero. Otherwise the button motion plays, and after 0.15 s the skill popup's
 * Sell gets the amount, this popup hides and the pet page runs OnClick_Tap2.
 */
using UnityEngine;
using System.Collections;

public class pop_pet_sell : MonoBehaviour
{
    long    m_Soul;

    Vector3 m_TempVec;
    UILabel m_UISoul;

    pop             m_POP;
    page_pet        m_PagePet;
    pop_pet_skill   m_PopPetSkill;

    motion_button   m_UIBTSell;

    int             m_OpenTimer = 0;

    public void Init()
    {
        m_POP           = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UISoul        = this.transform.Find("soul").GetComponent<UILabel>();
        m_PagePet       = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        m_PopPetSkill   = m_PagePet.transform.Find("pop_pet_skill").GetComponent<pop_pet_skill>();

        m_UIBTSell      = this.transform.Find("button").GetComponent<motion_button>();
    }

	void Update ()
    {
        UpdateOpen();
	}

    public void Open(long nSoul)
    {
        gameObject.SetActive(true);

        m_Soul = nSoul;

        m_UISoul.text = DEF_String.ShowShort(m_Soul.ToString());

        // A nonzero value starts the animation; UpdateOpen counts it up each frame and sets it
        // back to zero when done.
        m_OpenTimer = 1;
    }

    public void OnClick_Sell()
    {
        if (DEF.gResetCount == 0)
        {
            m_POP.Open("alert_pet_sell_yet");
            return;
        }

        m_UIBTSell.Play();

        StartCoroutine(OnClick_Sell_Button(this.m_Soul));
    }

    /// <summary>
    /// The parameter shadows the field and is passed at click time, so that amount is sold even if
    /// Open runs again during the wait.
    /// </summary>
    IEnumerator OnClick_Sell_Button(long m_Soul)
    {
        yield return new WaitForSeconds(0.15f);

        m_PopPetSkill.Sell(m_Soul);
        this.gameObject.SetActive(false);
        m_PagePet.OnClick_Tap2();

        yield return null;
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            // The animation counts frames, not time: steps 0–5 grow from 0.98 to 1.03, steps 6–8
            // give 1.02, 1.01 and 1.00, and step 9 applies 1.0 and stops.
            int nTimer = m_OpenTimer - 2;

            float temp = 1.0f;
            if(nTimer < 6)
            {
                temp = 0.98f + (float)(nTimer) * 0.01f;
            }
            else if(nTimer < 9)
            {
                temp = 1.02f - ((float)(nTimer) - 6.0f) * 0.01f;
            }
            else
            {
                m_OpenTimer = 0;
            }
            
            m_TempVec.Set(temp, temp, temp);

            transform.localScale = m_TempVec;

            return;
        }
    }
}
