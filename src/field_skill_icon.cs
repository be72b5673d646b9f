/*
 * Shows a skill's gauge while the skill is in use and checks its elapsed time once per second,
 * ending the timed run when time is up. Init must run before Draw, and Draw runs only when called
 * from elsewhere, since there is no Update.
 */
using UnityEngine;

public class field_skill_icon : MonoBehaviour
{

    Datamanager.SKILL m_Skill;

    UISprite m_UIIcon;
    UISprite m_UIGage;

    /// <summary>
    /// Starting at 1 makes the first Draw during use run the check at once instead of a second
    /// later.
    /// </summary>
    float m_CheckFrame = 1;

    public void Init(Datamanager.SKILL nSkill)
    {
        m_Skill = nSkill;
        m_UIIcon = transform.GetComponent<UISprite> ();
        m_UIGage = transform.Find ("gage").GetComponent<UISprite> ();
    }

    public void Draw()
    {
        if (Datamanager.SkillUse (m_Skill) == true)
        {
            if (m_UIGage.gameObject.activeSelf == false)
            {
                m_UIGage.gameObject.SetActive (true);
            }

            m_CheckFrame += Time.deltaTime;

            if (m_CheckFrame < 1.0f)
            {
                return;
            }
            else
            {
                m_CheckFrame = 0;
            }

            Datamanager.UseSkill (m_Skill);
            // The time difference is divided by 10,000,000 and compared with getSkillMaxTime: a
            // difference of 300,000,000 against a maximum of 60 gives 30 / 60 = 0.5, so nothing
            // resets yet.
            float tUseTime = (float)(DEF.GetSystemTime () - Datamanager.getTime (m_Skill));
            tUseTime /= 10000000;

            float tPer = tUseTime / (float)Datamanager.getSkillMaxTime (m_Skill);
            
            if (tPer >= 1.0f)
            {
                Datamanager.setTime (m_Skill, DEF.GetSystemTime ());
                Datamanager.setTimeMax (m_Skill, 0);
            }
        }
        else
        {
            Datamanager.EndSkill (m_Skill);
            m_UIGage.gameObject.SetActive (false);
            // Reset to 1 so the next use is checked on its first Draw.
            m_CheckFrame = 1.0f;
        }
    }

}
