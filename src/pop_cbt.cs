/*
 * Shows a popup whose sprite scales from 0.98 up to 1.03 and back to 1.0 over ten frames after
 * Open, driven by Update. Its link button either reveals the text_yet label, when DEF.gResetCount
 * is below 1, or opens an external URL and hides the popup.
 */
using UnityEngine;


public class pop_cbt : MonoBehaviour
{

    private Vector3 m_TempVec;


    private UISprite m_UIPOP;
    private UILabel m_UIText;
    

    //--------------------------------------------------------//
    public void Open()
    {
        gameObject.SetActive(true);
        m_UIText.gameObject.SetActive(false);

        // Any value above zero starts the per-frame animation in UpdateOpen; starting at 1 makes
        // the first frame's step index 0.
        m_OpenTimer = 1;


    }

    public void OnClick_CBT_Url()
    {
        // With the count below 1 the popup stays open and only the label appears; no URL is
        // opened.
        if(DEF.gResetCount < 1)
        {
            m_UIText.gameObject.SetActive(true);
            return;
        }


        Application.OpenURL("http://cbt.example/");
        gameObject.SetActive(false);
        

    }

    public void Close()
    {
        gameObject.SetActive(false);
        
    }


	
    //--------------------------------------------------------//
	void Awake () 
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        // text_yet is a child of the pop sprite, so it scales with the animation.
        m_UIText = m_UIPOP.transform.Find("text_yet").GetComponent<UILabel>();
	}
	
    //--------------------------------------------------------//
	void Update () 
    {
        UpdateOpen();
	}

    //--------------------------------------------------------//
    private int m_OpenTimer = 0;
    private void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;

            // Trace: frame 1 gives step 0 and scale 0.98, step 5 gives 1.03, step 6 gives 1.02,
            // step 8 gives 1.00.
            int nTimer = m_OpenTimer - 2;

            float fScale = 1.0f;

            if (nTimer < 6)
            {
                fScale = 0.98f + nTimer * 0.01f;
            }
            else if (nTimer < 9)
            {
                fScale = 1.02f - (nTimer - 6) * 0.01f;
            }
            else
            {
                // At step 9 fScale keeps its default of 1.0, which is still applied below, so the
                // sprite ends at normal size.
                m_OpenTimer = 0;
            }

            m_TempVec.Set(fScale, fScale, fScale);
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
}
