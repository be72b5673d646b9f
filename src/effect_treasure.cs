/*
 * Runs a treasure pickup: once Make is called it slides along a short arc to a fixed spot and
 * shows a randomly chosen reward sprite. After a tap, or after two seconds without one, it grants
 * the reward through DEF.GetTreasure, then drifts up and fades out over 20 frames. Init must run
 * first to find the field sprite source and the two renderers. m_Make gates everything and is
 * cleared only when the fade ends; m_GetTimer is 0 while waiting to be collected and counts fade
 * frames once above 0.
 */
using UnityEngine;

public class effect_treasure : MonoBehaviour {

    /// <summary>
    /// Reward kind 1 to 4, rolled in Make and handed to DEF.GetTreasure on collection.
    /// </summary>
    private int m_Sort;

    /// <summary>
    /// Five spline points with start and end repeated: LeanTween's spline uses the first and last
    /// entries as control handles, so the repeats make the path begin at m_StartVec and finish at
    /// m_EndVec.
    /// </summary>
    private Vector3[] m_TempVecList = new Vector3[5];
    private Vector3 m_TempVec;
    private Vector3 m_StartVec;
    private Vector3 m_MidVec;
    private Vector3 m_EndVec;
    private bool m_Make;
    private int m_GetTimer;


    private field m_Field;
    private SpriteRenderer m_UITreasure;
    private SpriteRenderer m_UINumber;
    private float m_Frame;


    /// <summary>
    /// True only while a treasure is out and its fade has not begun.
    /// </summary>
    public bool IsShow() {
        if (m_Make && 0 == m_GetTimer) {
            return true;
        }

        return false;
    }

    public void Show() {
        if (m_Make) {
            this.gameObject.SetActive (true);
        }
    }

    public void Hidden() {
        if (m_Make) {
            this.gameObject.SetActive (false);
        }
    }

    public void Make() {
        // Calls made while a treasure is out are ignored, so a new one can appear only after the
        // fade clears m_Make.
        if (true == m_Make) {
            return;
        }

        m_Make = true;
        this.gameObject.SetActive (true);

        m_UINumber.gameObject.SetActive (false);
        m_UITreasure.color = UG.COLOR(255, 255, 255, 1f);
        m_UINumber.color = UG.COLOR (255, 255, 255, 1f);


        // The roll is 0 to 9999, since Random.Range's int upper bound is exclusive. 0 to 499 gives
        // kind 1 unless MyUnityAds.gLessVideoAD is set, in which case those rolls become kind 2.
        // 500 to 6999 gives kind 2, 7000 to 9499 kind 3 and 9500 to 9999 kind 4, so the odds are
        // 5, 65, 25 and 5 percent.
        int nSort = Random.Range (0, 10000) % 10000;

        if (nSort < 7000) {
            if (nSort < 500 && !MyUnityAds.gLessVideoAD) {
                m_Sort = 1;
                m_UITreasure.sprite = m_Field.getTreasure (0);
            }
            else {
                m_Sort = 2;
                m_UITreasure.sprite = m_Field.getTreasure (1);
            }
        }
        else if (nSort < 9500) {
            m_Sort = 3;
            m_UITreasure.sprite = m_Field.getTreasure (2);
        }
        else {
            m_Sort = 4;
            m_UITreasure.sprite = m_Field.getTreasure (3);
        }

        

        m_StartVec.Set (5.85f, 0.5f, 0f);
        m_EndVec.Set (6.1f, 0.42f, 0f);
        // The midpoint x is halfway between 5.85 and 6.1, which is 5.975. It is lifted to y 0.65,
        // above both ends, so the path arcs.
        m_MidVec.Set (Vector3.Lerp(m_StartVec, m_EndVec, 0.5f).x, 0.65f, 0f);

        transform.localPosition = m_StartVec;
        m_TempVecList[0] = m_StartVec;
        m_TempVecList[1] = m_StartVec;
        m_TempVecList[2] = m_MidVec;
        m_TempVecList[3] = m_EndVec;
        m_TempVecList[4] = m_EndVec;

        LeanTween.moveSplineLocal(gameObject, m_TempVecList, 0.2f);

        m_Frame = 0f;
        m_GetTimer = 0;
    }


    public void OnClick_Touch() {
        // Grants the reward once per treasure, and only while DEF's treasure count is below its
        // max. If the cap is reached the treasure stays put.
        if (m_Make && m_GetTimer == 0 && DEF.GetTreasureCount < DEF.GetTreasureMax) {
            m_GetTimer = 1;

            DEF.GetTreasure (m_Sort);

            m_UINumber.gameObject.SetActive (true);
        }
    }


    /// <summary>
    /// Starts the fade without granting anything.
    /// </summary>
    public void OnClick_Remove() {
        if (true == m_Make) {
            m_GetTimer = 1;
        }
    }


    public void Init() {
        m_Field = GameObject.Find ("UI Root").transform.Find ("field").GetComponent<field> ();
        m_UITreasure = this.transform.GetComponent<SpriteRenderer> ();
        m_UINumber = this.transform.Find ("number").GetComponent<SpriteRenderer> ();

        gameObject.SetActive (false);
    }


    private void Update() {
        if (true == m_Make) {
            m_Frame += Time.deltaTime;

            // Auto-collects after 2 seconds. m_Frame is reset even when the cap blocks collection,
            // so the attempt repeats every 2 seconds.
            if (m_Frame >= 2f && m_GetTimer == 0) {
                m_Frame = 0;
                OnClick_Touch ();
            }
        }


        if (m_GetTimer > 0) {
            m_GetTimer++;

            m_TempVec = transform.localPosition;
            m_TempVec.y += 0.005f;
            transform.localPosition = m_TempVec;
            // Alpha drops 0.05 per frame and the rise is 0.005 per frame, so both depend on frame
            // rate. At timer 2 alpha is 0.9 and at 19 it is 0.05; at 20 the treasure stops
            // updating.
            m_UITreasure.color = UG.COLOR(255, 255, 255, 1f - ((float)m_GetTimer * 0.05f));
            m_UINumber.color = UG.COLOR(255, 255, 255, 1f - ((float)m_GetTimer * 0.05f));

            if (20 <= m_GetTimer) {
                m_GetTimer = 0;
                m_Make = false;
            }
        }
    }
}
