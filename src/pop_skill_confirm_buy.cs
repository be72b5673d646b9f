/*
 * Confirmation for the two skill purchases: Open stores which one was chosen, and OK starts the
 * matching in-app purchase and hides the popup.
 */
using UnityEngine;

public class pop_skill_confirm_buy : MonoBehaviour
{
    private int m_Sort;
    private pop_skill m_POPSkill;
    private motion_pop m_Motion;
    public void Open(int nSort)
    {
        m_Sort = nSort;
        this.gameObject.SetActive(true);
        m_Motion.Play();
    }
    public void OnClick_Buy()
    {
        // Sort 0 buys the package; any other value buys the monthly product.
        if (m_Sort == 0)
            MyIAP.GetInstance().BuyItem("package_skill", "IOS_SKILL");
        else
            MyIAP.GetInstance().BuyItem("monthly_vip_skill", "SKILL_VIP_RENEWABLE");

        this.gameObject.SetActive(false);
    }
    public void OnClick_Close()
    {
        this.gameObject.SetActive(false);
    }
    public void Init(pop_skill nPOPSkill)
    {
        m_POPSkill = nPOPSkill;
        m_Motion = transform.GetComponent<motion_pop>();
    }
}
