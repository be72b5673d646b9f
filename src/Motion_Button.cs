/*
 * Scales a UISprite on the same object to animate a button press. Play arms a one-shot pulse that
 * Update advances one step per frame, Loop computes the same curve from a frame count the caller
 * passes and repeats it every 9 frames, and Init puts the scale back to 1. m_UIButton is looked up
 * in Awake, so Init and Loop need Awake to have run first.
 */
using UnityEngine;

public class motion_button : MonoBehaviour
{
    int m_Timer;

    UISprite m_UIButton;
    
    Vector3 m_TempVec;

    public void Init()
    {
        m_TempVec.Set(1f,1f,1f);
        m_UIButton.transform.localScale = m_TempVec;
    }

    public void Play()
    {
        m_Timer = 1;
    }

    public void Loop(int tTimer)
    {
        // Example: tTimer 5 gives step 3 and scale 0.92, and tTimer 11 gives step 0 again; below 2
        // the remainder is negative, so tTimer 0 gives step -2 and scale 1.08.
        int nTimer = (tTimer-2) % 9; 
        
        float nVal = 1f;

        if( nTimer < 3 )
        {
            nVal = 1 - nTimer * 0.04f;
        }
        else if( nTimer < 6 )
        {
            nVal = 0.92f + (nTimer-3) * 0.08f;
        }
        else if( nTimer < 9 )
        {
            nVal = 1.08f - (nTimer-6) * 0.02f;
        }

        m_TempVec.Set(nVal,nVal,nVal);
        m_UIButton.transform.localScale = m_TempVec;
    }

    void Awake()
    {
        m_UIButton = transform.GetComponent<UISprite>();
    }

    void Update()
    {
        if( m_Timer > 0 )
        {
            m_Timer++;
            // Play sets 1, so the first frame gives step 0; steps 0-8 scale 1, 0.96, 0.92, 0.92,
            // 1.00, 1.08, 1.08, 1.06, 1.04, and step 9 stops the pulse at scale 1.
            int nTimer = m_Timer-2;
            float nVal = 1f;
            if( nTimer < 3 )
            {
                nVal = 1 - nTimer * 0.04f;
            }
            else if( nTimer < 6 )
            {
                nVal = 0.92f + (nTimer-3) * 0.08f;
            }
            else if( nTimer < 9 )
            {
                nVal = 1.08f - (nTimer-6) * 0.02f;
            }
            else
            {
                m_Timer = 0;
            }
            
            m_TempVec.Set(nVal,nVal,nVal);
            m_UIButton.transform.localScale = m_TempVec;
        }
    }
}
