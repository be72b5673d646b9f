/*
 * Appends debug text to an optional label and skips a null label.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class DEF
{
    public static void TempDebug (UILabel nDebug, string nStr)
    {
        if (nDebug != null) {
            // Repeated calls accumulate on the label rather than replacing it.
            nDebug.text += nStr;
        }
    }
}
