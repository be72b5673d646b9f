/*
 * Plays a short horizontal slide on its GameObject. MoveEffect arms a frame counter, and each
 * Update then sets the local x to 5, 4, 3, 2, 1 and finally 0 over six frames before stopping.
 */
using UnityEngine;

public class scroll_item_motion : MonoBehaviour
{
    private Vector3 m_TempVec;

    /// <summary>
    /// Frame counter for the slide: 0 means idle, and any positive value means the effect is
    /// running.
    /// </summary>
    private int m_MoveEffect;

    public void MoveEffect()
    {
        this.m_MoveEffect = 1;
    }

    private void Update()
    {
        this.UpdateMoveEffect();
    }

    private void UpdateMoveEffect()
    {
        // The counter advances before it is tested, so the first frame after MoveEffect sees 2 (x
        // = 5). At 7 it sets x to 0 and returns to idle.
        if (this.m_MoveEffect > 0)
        {
            this.m_MoveEffect++;
            int num = 0;
            if (this.m_MoveEffect == 2)
            {
                num = 5;
            }
            else
            {
                if (this.m_MoveEffect == 3)
                {
                    num = 4;
                }
                else
                {
                    if (this.m_MoveEffect == 4)
                    {
                        num = 3;
                    }
                    else
                    {
                        if (this.m_MoveEffect == 5)
                        {
                            num = 2;
                        }
                        else
                        {
                            if (this.m_MoveEffect == 6)
                            {
                                num = 1;
                            }
                            else
                            {
                                if (this.m_MoveEffect == 7)
                                {
                                    num = 0;
                                    this.m_MoveEffect = 0;
                                }
                            }
                        }
                    }
                }
            }
            this.m_TempVec = base.transform.localPosition;
            // Only x is replaced, and with an absolute value. y and z keep their values, so the
            // item always ends at x = 0 whatever its starting x was.
            this.m_TempVec.x = (float)num;
            base.transform.localPosition = this.m_TempVec;
        }
    }
}
