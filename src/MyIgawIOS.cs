/*
 * Parses a comma-separated coupon result and logs every field. If the first field is "0", it sets
 * pop_coupon's failure message; otherwise it takes the success icon from that field and fixes the
 * success message at "0".
 */
using UnityEngine;

public class MyIgawIOS : MonoBehaviour
{
    void IgaworksCouponValidationDidComplete(string result)
    {
        string[] resultType = result.Split(',');
        // resultType[0] :     "0"은 실패 200 성공
        // resultType[1] :     에러메시지

		Debug.Log ("### coupon result : ### " + result);
        Debug.Log ("### MyIgawIOS : HandleIgaworksCouponValidationDidComplete ###" + resultType.Length );
        for (int inx = 0; inx < resultType.Length; inx++)
        {
            Debug.Log ("result " + inx + " : " + resultType[inx] + "\n");
        }

        if( resultType[0].Equals("0") == true )
        {
            // A "0" result with no comma throws here; the success branch never reads a second
            // field.
            pop_coupon.gFailMsg = resultType[1];
        }
        else
        {
            pop_coupon.gSuccessIcon = resultType[0];
            pop_coupon.gSuccessMsg = "0";
        }
    }
}
