/*
 * Handles the auto-mode popup that chooses the target jewel. Open shows it and draws the current
 * target, and the left and right buttons move DEF.gJewelTarget within 0 to 8, redrawing the sprite
 * each time.
 */
using UnityEngine;
using System.Text;

public class pop_jewel_auto : MonoBehaviour
{
	public const int AUTO_FREE_TIME = 10800; // 3시간*60분*60초

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	private motion_pop m_UIPOP;
	private UISprite m_UIJewel;
	private UISprite m_UIPlay;

	private motion_pop m_POPConfirm;
	private motion_button m_BTLeft;
	private motion_button m_BTRight;
	private UILabel m_ConfirmCash;
	private UILabel m_UICountFree;
	private UILabel m_UICount500;
	
	private motion_button m_BTFree;
	private motion_button m_BTStart;
	private pop m_POP;
	
	public void Open()
    {
		gameObject.SetActive(true);
		m_UIPOP.Play();
		SetJewelIcon();
	}
	
	public void OnClick_Close()
    {
		gameObject.SetActive(false);
	}

	public void OnClick_Left()
    {
		if (DEF.gJewelTarget > 0)
        {
			DEF.gJewelTarget--;
			m_BTLeft.Play();
        }
        SetJewelIcon();
	}

	public void OnClick_Right()
    {
        // Moving right is refused with an alert when the target already equals
        // pop_jewel.gBestJewel and DEF.gResetCount is 0; otherwise the target stops at 8.
        if (DEF.gJewelTarget == pop_jewel.gBestJewel && DEF.gResetCount == 0)
        {
            m_POP.Open("alert_yet_jewel");
            return;
        }

		if (DEF.gJewelTarget < 8)
        {
			DEF.gJewelTarget++;
			m_BTRight.Play();
        }
        SetJewelIcon();
	}
	
	/// <summary>
	/// The sprite name is jewel_ plus the one-based target, so target 0 gives jewel_1.
	/// </summary>
	private void SetJewelIcon()
    {
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("jewel_");
		m_TempStr.Append((DEF.gJewelTarget+1).ToString());
		
		m_UIJewel.spriteName = m_TempStr.ToString();
	}

	/// <summary>
	/// Must run before Open and the arrow buttons, which use the objects found here.
	/// </summary>
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIJewel = m_UIPOP.transform.Find("jewel").GetComponent<UISprite>();
		m_UIPlay = m_UIJewel.transform.Find("play").GetComponent<UISprite>();

		m_POPConfirm = transform.Find("pop_confirm").GetComponent<motion_pop>();
		m_ConfirmCash = m_POPConfirm.transform.Find("cash").GetComponent<UILabel>();

		m_BTLeft = m_UIJewel.transform.Find("left").GetComponent<motion_button>();
		m_BTRight = m_UIJewel.transform.Find("right").GetComponent<motion_button>();
		m_BTStart = m_UIPOP.transform.Find("button_play").GetComponent<motion_button>();
	}

    /// <summary>
    /// The back key closes this popup; pop_jewel leaves the key alone while this popup is active.
    /// </summary>
    void FixedUpdate()
    {
        if (DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            OnClick_Close();
        }
    }
}
