/*
 * Shows a popup object with a short scale-in: Play activates it and arms the timer, and UpdateOpen
 * advances the pulse each frame until it ends; OnClick_Close only deactivates the object.
 */
using UnityEngine;

public class motion_pop : MonoBehaviour
{
    Vector3 m_TempVec;

    int    m_OpenTimer;

    public void Play()
    {
        m_OpenTimer = 1;
        gameObject.SetActive(true);
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        UpdateOpen();
    }
    
    void UpdateOpen()
    {
        if( m_OpenTimer > 0 )
        {
            m_OpenTimer++;
            // Steps 0-5 grow from 0.98 to 1.03, steps 6-8 fall from 1.02 to 1.00, and step 9
            // clears the timer and leaves the scale at 1.
            int nTimer = m_OpenTimer-2;
            float nVal = 1f;
            if( nTimer < 6 )
            {
                nVal = 0.98f + nTimer * 0.01f;
            }
            else if( nTimer < 9 )
            {
                nVal = 1.02f - (nTimer-6) * 0.01f;
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(nVal,nVal,nVal);
            transform.localScale = m_TempVec;
            return;
        }
    }

}
