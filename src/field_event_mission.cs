/*
 * Drives a mission banner that slides down from above the screen when an event is set and shows
 * the progress text. The player can claim a cash or soul reward once DEF.EventCount reaches
 * DEF_EVENT.ClearCount for the current event. The slide offset is the static gMissionUIY added to
 * a base y of 660: SetEvent starts the in-motion down to -50, and a claim starts the out-motion
 * back to 0. After a claim, a coroutine clears the event, advances DEF.gEventIndex, opens
 * tutorials for some events and chains events past 7 to the next one. Update also polls
 * DEF_EVENT.gRefresh, pulses the glow and toggles the tutorial arrow.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class field_event_mission : MonoBehaviour {

    /// <summary>
    /// Slide offset from the base y of 660, shared by every instance: 0 is hidden above and -50 is
    /// fully shown.
    /// </summary>
    public static int gMissionUIY = 0;
    
    /// <summary>
    /// Blocks a second claim until the claim coroutine finishes.
    /// </summary>
    private bool m_GetReward;

    private UILabel m_UITextShow;
    private Vector3 m_TempVec;
    private UILabel m_UIReward;
    private UILabel m_UIRewardSoul;
    private UISprite m_BTReward;
    private UISprite m_UIBack;
    private UISprite m_UIEffect;
    private UISprite m_UIAlert;
    private UISprite m_UITutorialArrow;

    private RootUI m_UIRoot;
    private page_field m_PageField;

    private int m_Open;
    private int m_GetTimer;
    private int m_InTimer;
    private int m_OutTimer;

    private string m_StrMission;
    private int m_EffectTimer = 0;

    private StringBuilder m_TempStr = new StringBuilder();
    private StringBuilder m_TempStrTerm = new StringBuilder();


    public void OnClick_GetReward() {
        // A claim needs a current event (DEF.Event at least 0) and progress at or above its
        // ClearCount. UseSoul is called when SetEvent showed the soul label, which it does for
        // events above 7; otherwise UseCash is called, both with DEF_EVENT.Reward's amount.
        if (m_GetReward == false && DEF.Event >= 0 && DEF_EVENT.ClearCount (DEF.Event) <= DEF.EventCount) {
            m_GetReward = true;

            if (m_UIRewardSoul.gameObject.activeSelf) {
                DEF.UseSoul (DEF_EVENT.Reward (DEF.Event));
            } else {
                DEF.UseCash (DEF_EVENT.Reward (DEF.Event));
            }

            StartCoroutine (OnClick_GetReward_Button ());
        }
    }

    private IEnumerator OnClick_GetReward_Button() {
        yield return new WaitForSeconds(0.15f);

        // After 0.15 s the banner starts sliding out.
        m_InTimer = 0;
        m_OutTimer = 1;

        // The event number is kept before DEF.SetEvent(-1) clears it, because the switch below
        // needs it.
        int nEvent = DEF.Event;
        DEF.EventCountInit();
        DEF.SetEvent(-1);
        Refresh();
        DEF.gEventIndex++;


        yield return new WaitForSeconds(0.5f);

        // Event 3 opens tutorial 4 below stage 50, and otherwise advances the event index once
        // more. Event 7 opens tutorial 8. Events above 7 chain to the next event through SetEvent,
        // which stops the out-motion and starts the in-motion again. Events 0 to 2 and 4 to 6 do
        // nothing more.
        switch (nEvent) {
            case 3:
                if (DEF.STAGE < 50) {
                    m_UIRoot.Tutorial.Open(4);
                }
                else {
                    DEF.gEventIndex++;
                }
                break;

            case 4:
            case 5:
            case 6:
                break;

            case 7:
                m_UIRoot.Tutorial.Open(8);
                break;

            default:
                if (nEvent > 7) {
                    SetEvent(nEvent + 1);
                }
                break;
        }

        // The log tag uses the event index after any extra increment above.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("log_field_mission_clear_");
        m_TempStr.Append(DEF.gEventIndex.ToString());
        MyIgaw.Log_Retention(m_TempStr.ToString());

        m_GetReward = false;
        yield return null;
    }

    public void SetEvent(int nEvent) {
        // A negative event resets the counter and hides the button, but does not pass -1 to
        // DEF.SetEvent.
        if (nEvent < 0) {
            DEF.EventCountInit();
            m_BTReward.gameObject.SetActive(false);
        }
        else {
            DEF.SetEvent(nEvent);

            // Events 1 to 7 take their text from GLOBAL.EVENT[nEvent - 1], and event 0 keeps the
            // previous text. From event 8 the base text has {S} replaced by 100 + (nEvent - 7) *
            // 100, so event 8 shows 200 and event 9 shows 300.
            if (nEvent < 8) {
                if (nEvent > 0) {
                    m_StrMission = GLOBAL.EVENT[nEvent - 1];
                }
            }
            else {
                m_StrMission = GLOBAL.EVENT_BASE.Replace("{S}", (100 + (nEvent - 7) * 100).ToString());
            }

            m_UIRewardSoul.gameObject.SetActive(false);
            m_UIReward.gameObject.SetActive(false);

            if (nEvent > 7) {
                m_UIRewardSoul.gameObject.SetActive(true);
                m_UIRewardSoul.text = DEF_EVENT.Reward(nEvent).ToString();
            }
            else {
                m_UIReward.gameObject.SetActive(true);
                m_UIReward.text = DEF_EVENT.Reward(nEvent).ToString();
            }

            m_BTReward.gameObject.SetActive(true);
            m_InTimer = 1;
            // Setting m_InTimer to 1 starts the slide-in, and zeroing m_OutTimer cancels any
            // slide-out still running.
            m_OutTimer = 0;
        }

        Refresh();
    }

    public void Refresh() {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_StrMission);
        m_TempStr.Append(" ( ");

        // Shows "count / target" while unfinished, and the localized OK word once the count
        // reaches the target.
        if (DEF_EVENT.ClearCount (DEF.Event) > DEF.EventCount) {
            m_TempStr.Append(DEF.EventCount);
            m_TempStr.Append(" / ");
            m_TempStr.Append(DEF_EVENT.ClearCount(DEF.Event).ToString());
        } else {
            m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_OK));
        }

        m_TempStr.Append(" )");

        m_UITextShow.GetComponent<UILabel>().text = m_TempStr.ToString();

        // The button is lit, with glow and alert, only when the mission is complete and the banner
        // is not sliding out.
        if (m_OutTimer == 0 && DEF_EVENT.ClearCount(DEF.Event) <= DEF.EventCount) {
            m_BTReward.spriteName = "button_mission";
            m_BTReward.color = UG.COLOR(255, 255, 255);
            m_UIEffect.gameObject.SetActive(true);
            m_UIAlert.gameObject.SetActive(true);
        }
        else {
            m_BTReward.spriteName = "button_mission_off";
            m_BTReward.color = UG.COLOR(150, 150, 150);
            m_UIEffect.gameObject.SetActive(false);
            m_UIAlert.gameObject.SetActive(false);
        }
    }


    private void Awake() {
        m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI> ();
        m_PageField = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ();

        m_UITextShow = transform.Find("text_show").GetComponent<UILabel>();
        m_UIReward = transform.Find("button").Find("count").GetComponent<UILabel>();
        m_UIRewardSoul = transform.Find("button").Find("soul").GetComponent<UILabel>();
        m_BTReward = transform.Find("button").GetComponent<UISprite>();
        m_UIBack = transform.Find("back").GetComponent<UISprite>();
        m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
        m_UIAlert = m_BTReward.transform.Find("alert").GetComponent<UISprite>();
        m_UITutorialArrow = transform.Find("tutorial_arrow").GetComponent<UISprite>();

        // Starts at the base position whatever gMissionUIY holds; the first motion frame applies
        // the offset.
        m_TempVec.Set(0f, 660f, 0f);
        transform.localPosition = m_TempVec;
    }


    private void Update() {
        UpdateState();
        UpdateInMotion();
        UpdateOutMotion();

        // Checked every frame: tutorial 6 opens at event index 5 with no event whenever the
        // tutorial is not already showing.
        if (DEF.gEventIndex == 5 && DEF.Event == -1 && !m_UIRoot.Tutorial.gameObject.activeSelf) {
            m_UIRoot.Tutorial.Open(6);
        }

        // The tutorial arrow shows while the reward alert is off and the event is below 8.
        if (m_UIAlert.gameObject.activeSelf == false
            && DEF.Event < 8) {
            DEF.SetActive(m_UITutorialArrow.gameObject, true);
        }
        else {
            DEF.SetActive(m_UITutorialArrow.gameObject, false);
        }
    }


    private void UpdateState() {
        if (DEF_EVENT.gRefresh) {
            DEF_EVENT.gRefresh = false;
            Refresh();
        }

        if (m_UIEffect.gameObject.activeSelf) {
            m_EffectTimer++;

            // The glow runs a 40-frame cycle: alpha rises from 0 to 0.19 over frames 0 to 19 and
            // falls from 0.2 to 0.01 over frames 20 to 39.
            if (m_EffectTimer % 40 < 20) {
                m_UIEffect.alpha = (m_EffectTimer % 40) * 0.01f;
            } else {
                m_UIEffect.alpha = 0.2f - ((m_EffectTimer % 40) - 20) * 0.01f;
            }
        }
    }

    private void UpdateInMotion() {
        if (m_InTimer > 0) {
            m_InTimer += 1;

            // After a 10-frame delay the banner moves 5 per frame, so going from 0 to -50 takes 10
            // more frames. On arrival, DEF.gEvent 7 or 6 sets DEF.gInfoShow, and 6 also refreshes
            // the armor display.
            if (m_InTimer > 10) {

                gMissionUIY -= 5;

                m_TempVec.Set(0f, 660 + gMissionUIY, 0f);
                transform.localPosition = m_TempVec;

                if (gMissionUIY <= -50) {
                    m_InTimer = 0;

                    if (7 == DEF.gEvent) {
                        DEF.gInfoShow = 2;
                    }
                    else if (6 == DEF.gEvent) {
                        DEF.gInfoShow = 1;
                        m_PageField.RefreshGetArmor();
                    }
                }
            }
        }
    }

    private void UpdateOutMotion() {
        if (m_OutTimer > 0) {

            // The banner moves 10 per frame, so returning from -50 to 0 takes 5 frames, well
            // within the coroutine's 0.5 s wait.
            gMissionUIY += 10;

            m_TempVec.Set(0, 660 + gMissionUIY, 0f);
            transform.localPosition = m_TempVec;

            if (gMissionUIY >= 0) {
                m_OutTimer = 0;
            }
        }
    }
}
