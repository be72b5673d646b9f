/*
 * Moves its object every frame according to m_Direct: a back-and-forth slide along local x or y,
 * or a steady rotation about z.
 */
using UnityEngine;

[System.Serializable]
public class move : MonoBehaviour
{
    public enum Direct
    {
        left_right = 0,
        up_down,
        spin
    };

    public Direct m_Direct;
    public float m_Move;
    int m_Timer;
    Vector3 m_TempVec;

    void Update()
    {
        m_Timer++;

        m_TempVec = transform.localPosition;

        if( m_Direct == Direct.left_right )
        {
            // Frames 1-9 step down, 10-19 step up, 20-29 down and so on, so the offset from the
            // start swings between -9 and +1 times m_Move.
            if( (m_Timer%20) < 10 ) m_TempVec.x -= m_Move;
            else m_TempVec.x += m_Move;
            transform.localPosition = m_TempVec;
        }
        else if( m_Direct == Direct.up_down )
        {
            if( (m_Timer%20) < 10 ) m_TempVec.y -= m_Move;
            else m_TempVec.y += m_Move;
            transform.localPosition = m_TempVec;
        }
        else // spin
        {
            // Spin reads and writes world eulerAngles, adding m_Move degrees each frame.
            m_TempVec = transform.eulerAngles;
            m_TempVec.z += m_Move;
            transform.eulerAngles = m_TempVec;
        }
    }
}
