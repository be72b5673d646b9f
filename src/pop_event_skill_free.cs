/*
 * Controls the free VIP skill popup, which offers a normal purchase and, until the event end time
 * in pop_event_three, an event purchase. Both purchases start the network wait on pop_event and
 * then call the store, or in the Windows editor call BuySuccessForever directly. BuySuccessForever
 * is static and finds its popups by path under "UI Root". It turns on the VIP skills, adds
 * currency bonuses, saves, shows the result popup and closes the network wait. Init must run
 * before Open.
 */
using UnityEngine;

public class pop_event_skill_free : MonoBehaviour {

	private motion_pop			m_UIPOP;

	private pop_event			m_POPEvent;

	/// <summary>
	/// m_UIButton is the normal purchase button and m_UIButtonEvent the event one. The event
	/// button's active state is what decides whether OnClick_Buy runs.
	/// </summary>
	private UISprite			m_UIButton;
	private UISprite			m_UIButtonEvent;

	public void Open () {
		this.gameObject.SetActive(true);
		m_UIPOP.Play();
		
		// Open first resets both buttons to the normal state, then turns on the event button while
		// server time is before the event end.
		m_UIButton.gameObject.SetActive(true);
		m_UIButton.spriteName = "button2_on";
		m_UIButtonEvent.gameObject.SetActive(false);
		if ( DEF.gServerTime < pop_event_three.gEventEndDay ) {
			m_UIButtonEvent.gameObject.SetActive(true);
			m_UIButton.spriteName = "button1_off";
			
		}
	}

	public void OnClick_Close () {
		m_POPEvent.OnClick_Close();
		// Closing also opens the skill popup, found by its path in the scene.
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").GetComponent<pop_skill>().Open();

	}

	public void OnClick_Buy () {
		// While the event button is showing, the normal purchase does nothing.
		if ( m_UIButtonEvent.gameObject.activeSelf ) {
			return;
		}
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
		
		// In the Windows editor the store is bypassed and the success path runs at once.
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			BuySuccessForever();
		} else {
			MyIAP.GetInstance().BuyItem("monthly_vip_skill_vip", "SKILL_GREAT_VIP");
		}
	}
	
	public void OnClick_Buy_Event () {
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			BuySuccessForever();
		} else {
			MyIAP.GetInstance().BuyItem("event_monthly_vip_skill_vip", "SKILL_GREAT_VIP_RESTORE_EVENT");
		}
	}

	//------------------------------------------
	public static void BuySuccessForever () {
		//--------------------------------------------------
		DEF.gSkillVIP = "SKILL_VIP";			
		// Each of the four skills starts with a duration of 60*60*24*365*10 = 315,360,000.
		Datamanager.SkillStart(Datamanager.SKILL.ATT, 60*60*24*365*10);
		Datamanager.SkillStart(Datamanager.SKILL.SPEED, 60*60*24*365*10);
		Datamanager.SkillStart(Datamanager.SKILL.JEWEL, 60*60*24*365*10);
		Datamanager.SkillStart(Datamanager.SKILL.PET, 60*60*24*365*10);
		//------------------------------
		int bonus = 65000;
		int boonusSoul = 40000;
		int boonusRuby = 6000;
		// The cash, soul and ruby bonuses go through DEF's IAP currency methods before the save.
		DEF.UseCashIAP(bonus);
		DEF.UseSoulIAP(boonusSoul);
		DEF.UseRubyIAP(boonusRuby);
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		// The result popup plays, then the network wait that the purchase handlers started is
		// closed.
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_event_skill_free_result").GetComponent<motion_pop>().Play();
		
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
	}

	public void Init (pop_event nPOPEvent) {
		// Gets the motion_pop on this object and finds the "button" and "button_event" children by
		// name.
		m_UIPOP		= base.transform.GetComponent<motion_pop>();
		
		m_POPEvent	= nPOPEvent;

		m_UIButton	= base.transform.Find("button").GetComponent<UISprite>();
		m_UIButtonEvent	= base.transform.Find("button_event").GetComponent<UISprite>();

	}
}
