/*
 * Runs a timed bonus gift: after 180 seconds of waiting it tweens the gift sprite into view, bobs
 * it for five seconds, then tweens it away and starts waiting again. m_State holds the cycle (0
 * waiting, 1 shown, 2 leaving). Update moves it forward, and MoveOutAfter or a claim sets it back
 * to 0. OnClick_Get rolls for cash or a jewel, grants it, may show an event letter, and starts
 * GetEffect. GetEffect lifts the reward labels and then clears m_ClickGet so the next claim can
 * count.
 */
using UnityEngine;
using System.Collections;

public class field_gift : MonoBehaviour
{
    UILabel m_UICash;
    UILabel m_UIJewel;
    UISprite m_UIJewelIcon;
    UISprite m_UIGift;

    /// <summary>
    /// Set on a claim and cleared only at the end of GetEffect, so taps during the reward animation
    /// of about 0.75 seconds grant nothing.
    /// </summary>
    bool m_ClickGet = false;
    public static int gADMOB_PlayCount = 10000;
    public static int gADMOB_TapCount = 10000;
    public static int gADMOB_Show = 10000;

    /// <summary>
    /// Tells GetEffect which reward label to lift: 0 for cash, 1 for jewel.
    /// </summary>
    int m_Sort;

    /// <summary>
    /// Shared scratch vector; every use overwrites it before reading, so no value carries from one
    /// method to another.
    /// </summary>
    Vector3 m_TempVec;
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    /// <summary>
    /// Seven spline points shared by Make and Out; each call rewrites all seven before tweening.
    /// </summary>
    Vector3[] m_TempVecList = new Vector3[7];

    UISprite m_UITouch;
    UISprite m_UIAlphabet;
    int m_State;

    float m_Frame = 0.0f;
    float m_WaitFrame = 0.0f;

    //3분
    const int MAKE_TIME_GAB = 1 * 60 * 3;
    /// <summary>
    /// Count of claims; it widens the modulus of the reward roll, so cash grows rarer.
    /// </summary>
    int m_GetCount = 0;
    /// <summary>
    /// Frames spent in state 1, driving the bob; it counts frames, not seconds.
    /// </summary>
    int m_Timer = 0;

    // Use this for initialization
    void Awake()
    {
        // Each lookup expects the named child (cash, jewel with its icon, gift with touch,
        // alphabet) to exist; GetComponent on a missing one throws here.
        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UIJewel = transform.Find("jewel").GetComponent<UILabel>();
        m_UIJewelIcon = m_UIJewel.transform.Find("icon").GetComponent<UISprite>();

        m_UIGift = transform.Find("gift").GetComponent<UISprite>();
        m_UITouch = m_UIGift.transform.Find("touch").GetComponent<UISprite>();

        m_UIAlphabet = transform.Find("alphabet").GetComponent<UISprite>();
    }

    void Update()
    {
        if (m_State == 0)
        {
            m_Frame += Time.deltaTime;

            // m_Frame adds up seconds only in state 0, so the gift appears once 180 seconds of
            // waiting have passed.
            if (m_Frame >= MAKE_TIME_GAB)
            {
                // Clearing both timers here starts the bob and the five-second stay from zero for
                // this appearance.
                m_Frame = 0;
                m_WaitFrame = 0;
                m_State = 1;
                m_Timer = 0;
                Make();
            }
        }
        else if (m_State == 1)
        {
            m_WaitFrame += Time.deltaTime;
            // After five seconds on screen without a claim the gift leaves; state 2 keeps this
            // branch from running again during the exit.
            if (m_WaitFrame >= 5.0f)
            {
                m_State = 2;
                Out();
            }
            else
            {

                m_Timer++;

                m_TempVec = m_UIGift.transform.localPosition;
                // Frames 0-9 of every 20 lower the gift by 0.3 each and frames 10-19 raise it by
                // 0.3, so it sinks 3 units and comes back.
                if (m_Timer % 20 < 10)
                {
                    m_TempVec.y -= 0.3f;
                }
                else
                {
                    m_TempVec.y += 0.3f;
                }

                m_UIGift.transform.localPosition = m_TempVec;

            }
        }
    }

    public void OnClick_Get()
    {
        
        // The touch hint is hidden on every tap, even a tap that the m_ClickGet guard ignores.
        m_UITouch.gameObject.SetActive(false);

        if (m_ClickGet == false)
        {
            m_ClickGet = true;

            DEF.gAver3Min += 1;

            m_GetCount += 1;

            if (m_State == 1)
            {
                // A claim while the gift is shown snaps it off to y 300 and restarts the wait;
                // m_Frame is still 0 from the appearance, so the next gift comes 180 seconds after
                // this tap.
                m_TempVec.Set(0, 300, 0);
                m_UIGift.transform.localPosition = m_TempVec;
                m_State = 0;
            }

            

            int tChance = Random.Range(0, 10000);
            // The modulus is 100 plus 5 per claim. On the first claim it is 105 and results 0-49
            // give cash, about 48 percent; after ten claims it is 150, about 33 percent.
            tChance %= 100 + (m_GetCount * 5);

            if (tChance < 50)
            {
                m_Sort = 0;

                m_UICash.gameObject.SetActive(true);
                m_TempVec = m_UICash.transform.localPosition;
                m_TempVec.y = 0;
                m_UICash.transform.localPosition = m_TempVec;

                // The cash branch passes a fixed 15 to DEF.UseCash.
                DEF.UseCash(15);
            }
            else
            {
                m_Sort = 1;

                m_UIJewel.gameObject.SetActive(true);
                m_TempVec = m_UIJewel.transform.localPosition;
                m_TempVec.y = 0;
                m_UIJewel.transform.localPosition = m_TempVec;

                int tStone = DEF_Balancing_Jewel.MakeJewel();

                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append("jewel_");
                // Sprite names are one-based: stone index 0 shows jewel_1.
                m_TempStr.Append(tStone + 1);
                m_UIJewelIcon.spriteName = m_TempStr.ToString();

                // The jewel amount is three times getFromMonster(false); the same value is granted
                // and shown.
                ScottGarland.BigInteger tValue = DEF_Balancing_Jewel.getFromMonster(false) * 3;

                DEF.UseJewel(tStone, tValue);

                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append("+");
                m_TempStr.Append(DEF_String.ShowShort(tValue.ToString()));
                m_UIJewel.text = m_TempStr.ToString();
            }

            int tAlphabet = pop_event_alphabet.GET_ALPHABET();

            // A negative result means no letter this time, so the sprite is hidden rather than
            // left over from an earlier claim.
            if (tAlphabet >= 0)
            {
                m_UIAlphabet.gameObject.SetActive(true);

                m_TempVec = m_UIAlphabet.transform.localPosition;
                m_TempVec.y = 42;
                m_UIAlphabet.transform.localPosition = m_TempVec;
                m_UIAlphabet.spriteName = pop_event_alphabet.GET_ALPHABET_SPRITE(tAlphabet);
                m_UIAlphabet.MakePixelPerfect();
            }
            else
            {
                m_UIAlphabet.gameObject.SetActive(false);
            }

            StartCoroutine(GetEffect());
        }
    }

    IEnumerator GetEffect()
    {
        // Fifty steps of at least 0.015 seconds each lift the active reward label, and the letter
        // if shown, by 0.5 per step, 25 units in all.
        int tTimer = 0;

        while (tTimer < 50)
        {
            tTimer += 1;

            yield return new WaitForSeconds(0.015f);

            if (m_Sort == 0)
            {
                m_TempVec = m_UICash.transform.localPosition;
                m_TempVec.y += 0.5f;
                m_UICash.transform.localPosition = m_TempVec;
            }
            else
            {
                m_TempVec = m_UIJewel.transform.localPosition;
                m_TempVec.y += 0.5f;
                m_UIJewel.transform.localPosition = m_TempVec;
            }

            if (m_UIAlphabet.gameObject.activeSelf)
            {
                m_TempVec = m_UIAlphabet.transform.localPosition;
                m_TempVec.y += 0.5f;
                m_UIAlphabet.transform.localPosition = m_TempVec;
            }
        }

        // All three are hidden whatever m_Sort is, and only then is m_ClickGet cleared for the
        // next claim.
        m_UICash.gameObject.SetActive(false);
        m_UIJewel.gameObject.SetActive(false);
        m_UIAlphabet.gameObject.SetActive(false);
        m_ClickGet = false;
        yield return null;
    }

    void Make()
    {
        // Brings back the touch hint that an earlier tap hid.
        m_UITouch.gameObject.SetActive(true);

        // The end points are doubled; the path runs from y 300 down through 70 to -10, up to 10,
        // and settles at 0 over 0.3 seconds.
        m_TempVecList[0].Set(0, 300, 0);
        m_TempVecList[1].Set(0, 300, 0);
		m_TempVecList[2].Set(0, 70, 0);
        m_TempVecList[3].Set(0, -10, 0);
        m_TempVecList[4].Set(0, 10, 0);
		m_TempVecList[5].Set(0, 0, 0);
		m_TempVecList[6].Set(0, 0, 0);

		LeanTween.moveSplineLocal(m_UIGift.gameObject, m_TempVecList, 0.3f);
       
    }

    void Out()
    {
        // The same array shaped the other way: from 0 up through 40, 70 and 90 to y 300 in 0.2
        // seconds.
        m_TempVecList[6].Set(0, 300, 0);
        m_TempVecList[5].Set(0, 300, 0);
        m_TempVecList[4].Set(0, 90, 0);
        m_TempVecList[3].Set(0, 70, 0);
        m_TempVecList[2].Set(0, 40, 0);
        m_TempVecList[1].Set(0, 0, 0);
        m_TempVecList[0].Set(0, 0, 0);

		LeanTween.moveSplineLocal(m_UIGift.gameObject, m_TempVecList, 0.2f);

        StartCoroutine(MoveOutAfter());
    }

    IEnumerator MoveOutAfter()
    {
        // The wait matches the 0.2 second exit tween, so the wait for the next gift begins only
        // once the gift is off screen.
        yield return new WaitForSeconds(0.2f);

        m_State = 0;

        yield return null;
    }

}
