/*
 * Shows a one-time larger purchase window, but only while DEF.gPackageCashBig is 0. A buy click
 * raises the network overlay and requests the in-app purchase. The static BuySuccess then marks
 * the package as bought, grants three currencies and passive skill time, saves, shows the shop tab
 * and reward popup, and closes the overlay; Update then hides this window.
 */
using UnityEngine;

public class pop_newuser_cash_big : MonoBehaviour
{
    /// <summary>
    /// Blocks repeated purchase requests from extra clicks; it is reset on each Open.
    /// </summary>
    bool m_TouchBuy;

	public void Open ()
    {
        if(DEF.gPackageCashBig == 0)
        {
            this.gameObject.SetActive(true);
            this.GetComponent<motion_pop>().Play();
            m_TouchBuy = false;
        }
    }

    public void OnClick_Buy()
    {
        if (!m_TouchBuy)
        {
            m_TouchBuy = true;
            GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();

            MyIAP.GetInstance().BuyItem("ruby_100_dallor", "IOS_EVENT_BIG");
        }
    }

    public static void BuySuccess()
    {
        DEF.gPackageCashBig = 1;
        DEF.UseSoulIAP(15000); // 증표얻은만큼 차감해준다
        DEF.UseCashIAP(30000); // 증표얻은만큼 차감해준다
        DEF.UseRubyIAP(1000); // 증표얻은만큼 차감해준다
        // Adds 86400 to the passive time of each of indices 0 through 3.
        Datamanager.PlusSkillPassvieTime(0, 86400);
        Datamanager.PlusSkillPassvieTime(1, 86400);
        Datamanager.PlusSkillPassvieTime(2, 86400);
        Datamanager.PlusSkillPassvieTime(3, 86400);

        DEF.SAVE();
        DEF.SAVE_DEVICE();

        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().OnClick_Tap_1();
        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_startCashBig").GetComponent<motion_pop>().Play();
        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
    }

    void Update()
    {
        // Checked every frame, so the window closes itself once BuySuccess sets the flag.
        if(DEF.gPackageCashBig == 1)
        {
            this.gameObject.SetActive(false);
        }
    }
}
