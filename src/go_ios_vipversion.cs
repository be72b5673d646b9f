/*
 * Init hides this alert button and the event gift button. On Apple targets it then either starts
 * the event gift for one package name or shows this button when a URL is set, and tapping opens
 * gUrlVIPEvent and hides the button.
 */
using UnityEngine;

public class go_ios_vipversion : MonoBehaviour {
    public static string gUrlVIPEvent = string.Empty;
    motion_pop m_POPMotion;

    //0814
    public go_ios_eventgift m_EventButton;

    public void OnClick_IOS_Event()
    {
        // With an empty URL the tap does nothing.
        if (gUrlVIPEvent.Length > 0)
        {
            Application.OpenURL(gUrlVIPEvent);
            this.gameObject.SetActive(false);
        }
    }

    public void OnClick_Open()
    {
        m_POPMotion.Play();
    }

    public void Init()
    {
        m_POPMotion = this.transform.Find("pop_alert").GetComponent<motion_pop>();
        this.gameObject.SetActive(false);

        // Init uses m_EventButton directly, so it must be assigned on the object.
        m_EventButton.gameObject.SetActive (false);

        // && binds before ||, so the MARKET check applies only to the Windows editor; an iPhone
        // player or macOS editor passes on platform alone.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || RootInit.MARKET == "APPLE" && Application.platform == RuntimePlatform.WindowsEditor)
        {
            //0814 - ios패키지에서는 전부 이벤트교체
            if (RootInit.IOS_PACKAGE_NAME.Equals ("com.velmebex.canadacashknightios"))
            {
                m_EventButton.Init ();
                return;
            }
            else
            {
                if ( gUrlVIPEvent.Length > 0 )
                {
                    this.gameObject.SetActive(true);
                }   
            }
        }
    }
}
