/*
 * Confirmation for a cash skill use: Open plays the pop motion and shows the skill's image, OK
 * hides the popup and calls back pop_skill.StartUseSkill, and Close just hides it. Init must run
 * first to store the owner.
 */
using UnityEngine;
using System.Text;

public class pop_skill_confirm : MonoBehaviour 
{
    StringBuilder m_TempStr = new StringBuilder();

    private pop_skill m_POPSkill;
    private UISprite m_UIImage;
    private motion_pop m_POPMotion;
    public void Open(Datamanager.SKILL nSkill)
    {
        this.gameObject.SetActive(true);
        m_POPMotion.Play();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("hero_skill_");
        // Sprite names are 1-based: skill value 0 gives hero_skill_1.
        m_TempStr.Append((((int)nSkill) + 1).ToString());
        m_UIImage.spriteName = m_TempStr.ToString();
    }
    public void OnClick_OK()
    {
        this.gameObject.SetActive(false);

        m_POPSkill.StartUseSkill();
    }
    public void OnClick_Close()
    {
        this.gameObject.SetActive(false);
    }
    public void Init(pop_skill nPOPSkill)
    {
        m_POPSkill = nPOPSkill;
        m_UIImage = transform.Find("icon").GetComponent<UISprite>();
        m_POPMotion = transform.GetComponent<motion_pop>();
    }
}
