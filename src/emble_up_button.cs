/*
 * Implements a hold-to-repeat upgrade button. While it is held, a gauge fills over half a second,
 * then the scroll_item_upgrade two levels up is asked to level up each time more than 0.015 s has
 * passed. DEF.SAVE runs once when a level-up returns false or when the button is released. Only
 * items whose Index exceeds 4 react to presses.
 */
using UnityEngine;

public class emble_up_button : MonoBehaviour {

    private scroll_item_upgrade m_Scroll;
    private UISprite m_UIGage;
    private float m_PressFrame;
    private float m_DoUpgradeFrame;
    private int m_UpCount;
    private float m_Upfast;


	private void Awake () {
        m_UIGage = transform.Find("gage").GetComponent<UISprite>();
        // The scroll_item_upgrade must sit on the button's grandparent.
        m_Scroll = transform.parent.transform.parent.GetComponent<scroll_item_upgrade>();

        m_UIGage.gameObject.SetActive(false);
	}


    /// <summary>
    /// Disabling mid-hold clears the gauge without saving.
    /// </summary>
    private void OnDisable() {
        m_PressFrame = 0f;
        m_UIGage.gameObject.SetActive(false);
    }


    private void Update() {
        if (m_UIGage.gameObject.activeSelf) {
            // Doubling deltaTime makes the gauge reach 1 after 0.5 s of holding.
            m_PressFrame += Time.deltaTime * 2f;

            if (m_PressFrame >= 1f) {
                m_DoUpgradeFrame += Time.deltaTime;
                m_Upfast = 0.015f;

                if (m_DoUpgradeFrame > m_Upfast) {
                    m_DoUpgradeFrame = 0f;
                    // m_UpCount is the running number of level-ups in this hold, reset to 0 on
                    // each new press.
                    m_UpCount++;

                    // A false return ends the run; progress is saved once when the run ends
                    // rather than per level.
                    if (false == m_Scroll.Auto_LevelUP(m_UpCount)) {
                        DEF.SAVE();

                        m_PressFrame = 0f;
                        m_UIGage.gameObject.SetActive(false);
                    }
                }
            }

            float fScale = m_PressFrame;
            m_UIGage.fillAmount = fScale;
        }
    }


    private void OnPress(bool isDown) {
        if (m_Scroll.Index > 4) {
            if (isDown) {
                if (false == m_UIGage.gameObject.activeSelf) {
                    m_UIGage.gameObject.SetActive(true);
                    m_UpCount = 0;
                }
            }
            else {
                // Saves only if this hold attempted at least one level-up. If a false Auto_LevelUP
                // already saved and hid the gauge, activeSelf is false here, so no second save
                // happens.
                if (m_UIGage.gameObject.activeSelf && m_UpCount > 0)
                    DEF.SAVE();
                m_PressFrame = 0f;
                m_UIGage.gameObject.SetActive(false);
            }
        }
    }
}
