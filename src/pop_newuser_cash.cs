/*
 * Shows a one-time starter purchase window, but only while DEF.gPackageCash is 0. A buy click
 * raises the network overlay and requests the in-app purchase. The static BuySuccess then marks
 * the package as bought, grants currencies and passive skill time, saves, switches the shop tab,
 * plays the reward popup and closes the overlay; after that, Update hides this window.
 */
using UnityEngine;

public class pop_newuser_cash : MonoBehaviour
{
    /// <summary>
    /// Blocks repeated purchase requests from extra clicks; it is reset on each Open.
    /// </summary>
    bool m_TouchBuy;

	public void Open ()
    {
        if(DEF.gPackageCash == 0)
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
            MyIAP.GetInstance().BuyItem("package_new_starter_cash1", "IOS_EVENT_SMALL");
        }
    }

    public static void BuySuccess()
    {
        DEF.gPackageCash = 1;
        DEF.UseCashIAP(20000); // 증표얻은만큼 차감해준다
        DEF.UseRubyIAP(500); // 증표얻은만큼 차감해준다
        // Adds 3600 to the passive time of each of indices 0 through 3.
        Datamanager.PlusSkillPassvieTime(0, 3600);
        Datamanager.PlusSkillPassvieTime(1, 3600);
        Datamanager.PlusSkillPassvieTime(2, 3600);
        Datamanager.PlusSkillPassvieTime(3, 3600);

        DEF.SAVE();
        DEF.SAVE_DEVICE();

        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().OnClick_Tap_1();
        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_startCash").GetComponent<motion_pop>().Play();
        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
    }

    void Update()
    {
        // Checked every frame, so the window closes itself once BuySuccess sets the flag.
        if(DEF.gPackageCash == 1)
        {
            this.gameObject.SetActive(false);
        }
    }
}
