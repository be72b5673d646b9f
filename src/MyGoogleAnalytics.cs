/*
 * A Unity component whose session and screen-logging methods do nothing; only Event does work,
 * passing its four arguments unchanged to MyTapjoy.Event.
 */
using UnityEngine;

public class MyGoogleAnalytics : MonoBehaviour
{
    public MyGoogleAnalytics()
    {

    }

    public void StartSession()
    {

    }

    public void EndSession()
    {

    }

    public void Log(string nScreen)
    {

    }


    public void Event(string nStr1, string nStr2, string nStr3, int nCount)
    {
        // Only the Windows editor is skipped, so other editors, such as the macOS editor, still
        // forward the event.
        if (Application.platform != RuntimePlatform.WindowsEditor)
        {
            MyTapjoy.Event(nStr1, nStr2, nStr3, nCount);
        }
    }
}
