/*
 * Positions an event icon by its ICON kind, first at a default spot. Once DEF.gFatherLevel becomes
 * positive, the icon moves 50 units left and, for every kind but RING_EVENT, its arrow and touch
 * children shift. Update drives this through m_Mode: -1 before the first frame, 0 at the default
 * spot and 1 after the shift. The shift only goes one way, so gFatherLevel returning to 0 does not
 * move the icon back.
 */
using UnityEngine;

public class field_default_icon_positon : MonoBehaviour {

    public enum ICON {
        RING_EVENT = 0,
        EVENT_DEFAULT,
        EVENT_ALPHABET,
        EVENT_SHOP
    }

    public ICON m_Icon;

    private UISprite m_UIArrow;
    private UISprite m_UITouch;
    private GameObject m_UIIcon;
    private bool m_PositionInit;
    /// <summary>
    /// -1 makes the first Update apply the default placement.
    /// </summary>
    private int m_Mode = -1;
    /// <summary>
    /// One reusable vector for setting positions, so no new Vector3 is built per frame.
    /// </summary>
    private Vector3 m_TempVec = new Vector3();


    private void Awake() {
        m_UIArrow = transform.Find("arrow").GetComponent<UISprite>();
        m_UITouch = transform.Find("touch").GetComponent<UISprite>();
        m_UIIcon = transform.Find("icon").gameObject;
    }


    private void Update () {
        if (m_Icon == ICON.RING_EVENT) {
            // RING_EVENT moves from x 271 to 221 at y 73 and has no child adjustments.
            if (m_Mode < 0) {
                m_Mode = 0;

                m_TempVec.Set(271f, 73f, 0f);
                transform.localPosition = m_TempVec;
            }
            else if (m_Mode == 0 && DEF.gFatherLevel > 0) {
                m_Mode = 1;

                m_TempVec.Set(221f, 73f, 0f);
                transform.localPosition = m_TempVec;
            }
        }
        else if (m_Icon == ICON.EVENT_DEFAULT) {
            if (m_Mode < 0) {
                m_Mode = 0;

                // EVENT_DEFAULT keeps its own y and only sets x, from 246 to 196.
                m_TempVec = transform.localPosition;
                m_TempVec.x = 246f;
                transform.localPosition = m_TempVec;
            }
            else if (m_Mode == 0 && DEF.gFatherLevel > 0) {
                m_Mode = 1;

                m_TempVec = transform.localPosition;
                m_TempVec.x = 196f;
                transform.localPosition = m_TempVec;

                // The child offsets are applied once: arrow and touch both go to x 50.
                if (false == m_PositionInit) {
                    m_PositionInit = true;

                    m_TempVec = m_UIArrow.transform.localPosition;
                    m_TempVec.x = 50f;
                    m_UIArrow.transform.localPosition = m_TempVec;

                    m_TempVec = m_UITouch.transform.localPosition;
                    m_TempVec.x = 50f;
                    m_UITouch.transform.localPosition = m_TempVec;
                }
            }
        }
        else if (m_Icon == ICON.EVENT_ALPHABET) {
            if (m_Mode < 0) {
                m_Mode = 0;

                // EVENT_ALPHABET moves from x 186 to 136 at a fixed y of -94.
                m_TempVec.Set(186f, -94f, 0f);
                transform.localPosition = m_TempVec;
            }
            else if (m_Mode == 0) {
                if (DEF.gFatherLevel > 0) {
                    m_Mode = 1;

                    m_TempVec.Set(136f, -94f, 0f);
                    transform.localPosition = m_TempVec;

                    if (false == m_PositionInit) {
                        m_PositionInit = true;

                        m_TempVec = m_UIArrow.transform.localPosition;
                        m_TempVec.x = 50f;
                        m_UIArrow.transform.localPosition = m_TempVec;

                        m_TempVec = m_UITouch.transform.localPosition;
                        m_TempVec.x = 50f;
                        m_UITouch.transform.localPosition = m_TempVec;
                    }
                }
                else {
                    // While gFatherLevel is still 0, this branch runs every frame. It sets the
                    // icon child's x to 0 when gManagerLevel is 0, and otherwise writes the same
                    // position back.
                    m_TempVec = m_UIIcon.transform.localPosition;

                    if (DEF.gManagerLevel == 0) {
                        m_TempVec.x = 0f;
                    }

                    m_UIIcon.transform.localPosition = m_TempVec;
                }
            }
        }
        else if (m_Icon == ICON.EVENT_SHOP) {
            if (m_Mode < 0) {
                m_Mode = 0;

                // EVENT_SHOP moves from x 244 to 194 at y -34.
                m_TempVec.Set(244f, -34f, 0f);
                transform.localPosition = m_TempVec;
            }
            else if (m_Mode == 0 && DEF.gFatherLevel > 0) {
                m_Mode = 1;

                m_TempVec.Set(194f, -34f, 0f);
                transform.localPosition = m_TempVec;

                if (false == m_PositionInit) {
                    m_PositionInit = true;

                    m_TempVec = m_UIArrow.transform.localPosition;
                    // Unlike the other kinds, the shop arrow goes to x 0 while its touch area goes
                    // to x 50.
                    m_TempVec.x = 0f;
                    m_UIArrow.transform.localPosition = m_TempVec;

                    m_TempVec = m_UITouch.transform.localPosition;
                    m_TempVec.x = 50f;
                    m_UITouch.transform.localPosition = m_TempVec;
                }
            }
        }
    }
}
