/*
 * Hides this popup when the back-key flag is set, clearing the flag first.
 */
using UnityEngine;

public class pop_knight_ball : MonoBehaviour
{    
    // 갱신 처리 함수.
    void Update()
    {
        if (DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            gameObject.SetActive(false);
        }
    }
}
