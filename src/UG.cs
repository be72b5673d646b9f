/*
 * Static helpers for UI colours and digit sprites. COLOR turns 0–255 channel values into a Color
 * through one shared static field. DrawNum writes an integer's digits into a row of sprites,
 * lowest digit in element 0, and centres the visible row around x = 0.
 */
using UnityEngine;
using System.Text;

public class UG
{
    public static Color gColor;
    public static Vector3 m_TempVec;
    public static StringBuilder m_TempStr = new StringBuilder();

    public static Color COLOR(float nR, float nG, float nB)
    {
        gColor.r = nR / 255f;
        gColor.g = nG / 255f;
        gColor.b = nB / 255f;
        gColor.a = 1f;
        return gColor;
    }

    /// <summary>
    /// Alpha is used as given, already in the 0–1 range, unlike the three channels.
    /// </summary>
    public static Color COLOR(float nR, float nG, float nB, float nAlpha)
    {
        gColor.r = nR / 255f;
        gColor.g = nG / 255f;
        gColor.b = nB / 255f;
        gColor.a = nAlpha;
        return gColor;
    }

    /// <summary>
    /// Sprite names are nImageName plus one digit. The layout step assumes every sprite is as wide
    /// as nSprite[0].
    /// </summary>
    public static void DrawNum(UISprite[] nSprite, int nNum, string nImageName)
    {
        int nValue = nNum;
        if (nNum > 10000000)
        {
            nValue = 9999999;
        }

        int nLastDigit = 0;
        int nWidth = nSprite[0].width;

        // Peels digits from the lowest up and stops once nothing is left. nLastDigit ends as the
        // index of the highest digit; for 0 it stays 0.
        for (int i = 0; i < nSprite.Length; i++)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(nImageName);
            m_TempStr.Append(nValue % 10);
            nSprite[i].spriteName = m_TempStr.ToString();

            nValue = (int)(nValue * 0.1f);
            if (nValue == 0)
                break;

            nLastDigit++;
        }

        for (int i = 0; i < nSprite.Length; i++)
        {
            if (i <= nLastDigit)
            {
                nSprite[i].gameObject.SetActive(true);
                // Puts the highest digit leftmost, centred on 0. For 345 with width 20, nLastDigit
                // is 2, so sprites 0, 1 and 2 go to x = 20, 0 and -20.
                m_TempVec.Set(nWidth * (nLastDigit - i) - nLastDigit * nWidth * 0.5f, 0f, 0f);
                nSprite[i].transform.localPosition = m_TempVec;
            }
            else
            {
                nSprite[i].gameObject.SetActive(false);
            }
        }
    }
}
